/// <summary>
/// 收藏项：name 为名称，value 为 "true"(文件) 或 "false"(文件夹)
/// </summary>
public struct sObj
{
    public string name;
    public string value;
}
