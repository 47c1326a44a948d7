using System;

/// <summary>
/// スタミナ回復API
/// </summary>
public class HealStaminaAPIData : APIData<HealStaminaAPIData.Response>
{
    public HealStaminaAPIData()
    {
        apiName = "healStamina";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
    }
}
