/// <summary>
/// 共通定義
/// </summary>
public class CommonDefine
{
    public enum SCENE_NAME
    {
        Title
    }

    //サーバーのURL(既定はこのマシン)
    public static string serverUrl = "http://localhost:8080/";
}
