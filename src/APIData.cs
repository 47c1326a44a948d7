using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// サーバーAPIの基底クラス
/// </summary>
public abstract class APIData
{
    /// <summary>
    /// 全APIに共通の返り値
    /// </summary>
    [Serializable]
    public class BaseResponse
    {
        public bool result;
        public string errCode;
        public string menteEndTime;
    }

    private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

    //API名(サブクラスで設定する)
    protected string apiName;
    //リクエストの項目
    private Dictionary<string, string> request = new Dictionary<string, string>();

    public void SetRequest(string key, string value)
    {
        request[key] = value;
    }

    public void SetRequest(string key, int value)
    {
        request[key] = value.ToString();
    }

    public void SetRequest(string key, bool value)
    {
        request[key] = value.ToString();
    }

    /// <summary>
    /// リクエストをフォームで送信し、返ってきたJSONを返す
    /// </summary>
    protected async Task<string> Send()
    {
        HttpResponseMessage response = await client.PostAsync(CommonDefine.serverUrl + apiName, new FormUrlEncodedContent(request));
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadAsStringAsync();
    }
}

/// <summary>
/// 返り値の型を持つサーバーAPI
/// </summary>
public abstract class APIData<Response> : APIData
{
    /// <summary>
    /// 通信して結果をcallbackに渡す
    /// </summary>
    public IEnumerator Post(UnityAction<Response> callback, Func<BaseResponse, bool> isMenteCheck,
        Func<BaseResponse, bool> isVerDiffCheck, UnityAction isTimeOut)
    {
        CommonObjectFind commonObjectFind = CommonObjectFind.GetCommonObjectFind();
        commonObjectFind.commonParameters.isConnecting = true;
        commonObjectFind.waitAction.DisplayConnectingAPI();

        Task<string> task = Send();
        while (!task.IsCompleted)
        {
            yield return null;
        }

        commonObjectFind.commonParameters.isConnecting = false;
        commonObjectFind.waitAction.DeleteConnectingAPI();

        //接続できない、タイムアウト、エラーステータス
        if (task.Status != TaskStatus.RanToCompletion)
        {
            isTimeOut();
            yield break;
        }

        //メンテ中・バージョン違いならここで終了
        BaseResponse baseResponse = JsonUtility.FromJson<BaseResponse>(task.Result);
        if (isMenteCheck(baseResponse) || isVerDiffCheck(baseResponse))
        {
            yield break;
        }

        callback(JsonUtility.FromJson<Response>(task.Result));
    }
}
