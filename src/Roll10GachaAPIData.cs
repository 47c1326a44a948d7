using System;

/// <summary>
/// ガチャ10回抽選API
/// </summary>
public class Roll10GachaAPIData : APIData<Roll10GachaAPIData.Response>
{
    public Roll10GachaAPIData()
    {
        apiName = "roll10Gacha";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
        public UserWeapon[] userWeapon;
        public string gachaResult;
    }
}
