using System;

/// <summary>
/// キャラクター強化API
/// </summary>
public class ReinforceCharacterAPIData : APIData<ReinforceCharacterAPIData.Response>
{
    public ReinforceCharacterAPIData()
    {
        apiName = "reinforceCharacter";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
        public UserCharaReinforce[] userCharaReinforce;
    }
}
