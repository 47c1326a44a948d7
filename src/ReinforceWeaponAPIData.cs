using System;

/// <summary>
/// 武器強化API
/// </summary>
public class ReinforceWeaponAPIData : APIData<ReinforceWeaponAPIData.Response>
{
    public ReinforceWeaponAPIData()
    {
        apiName = "reinforceWeapon";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
        public UserWeapon[] userWeapon;
    }
}
