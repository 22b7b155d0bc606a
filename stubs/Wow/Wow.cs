// 替身：游戏客户端 Wow.exe，什么也不做。
static class Wow
{
    static void Main()
    {
    }
}
