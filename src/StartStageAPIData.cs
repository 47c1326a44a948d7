using System;

/// <summary>
/// ステージスタートAPI
/// </summary>
public class StartStageAPIData : APIData<StartStageAPIData.Response>
{
    public StartStageAPIData()
    {
        apiName = "startStage";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
    }
}
