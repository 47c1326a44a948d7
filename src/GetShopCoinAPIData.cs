using System;

/// <summary>
/// ショップのコインリスト取得API
/// </summary>
public class GetShopCoinAPIData : APIData<GetShopCoinAPIData.Response>
{
    public GetShopCoinAPIData()
    {
        apiName = "getShopCoin";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public Item[] itemList;
    }

    [Serializable]
    public class Item
    {
        public string itemId;
        public int coin;
        public int price;
    }
}
