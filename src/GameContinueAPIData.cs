using System;

/// <summary>
/// コンティニューAPI
/// </summary>
public class GameContinueAPIData : APIData<GameContinueAPIData.Response>
{
    public GameContinueAPIData()
    {
        apiName = "gameContinue";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
    }
}
