using System;

/// <summary>
/// コイン購入API
/// </summary>
public class PurchaseCoinAPIData : APIData<PurchaseCoinAPIData.Response>
{
    public PurchaseCoinAPIData()
    {
        apiName = "purchaseCoin";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
    }
}
