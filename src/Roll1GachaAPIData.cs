using System;

/// <summary>
/// ガチャ1回抽選API
/// </summary>
public class Roll1GachaAPIData : APIData<Roll1GachaAPIData.Response>
{
    public Roll1GachaAPIData()
    {
        apiName = "roll1Gacha";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
        public UserWeapon[] userWeapon;
        public string gachaResult;
    }
}
