/// <summary>
/// サウンド定義
/// </summary>
public class SoundDefine
{
    //SeManagerのクリップ番号
    public enum SE_KIND
    {
        Button
    }
}
