using System;

/// <summary>
/// ステージ終了API
/// </summary>
public class FinishStageAPIData : APIData<FinishStageAPIData.Response>
{
    public FinishStageAPIData()
    {
        apiName = "finishStage";
    }

    [Serializable]
    public class Response : BaseResponse
    {
        public UserData userData;
    }
}
