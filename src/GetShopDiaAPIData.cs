using System;

/// <summary>
/// ショップのダイヤリスト取得API
/// </summary>
public class GetShopDiaAPIData : APIData<GetShopDiaAPIData.Response>
{
    public GetShopDiaAPIData()
    {
        apiName = "getShopDia";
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
        public int dia;
        public int price;
    }
}
