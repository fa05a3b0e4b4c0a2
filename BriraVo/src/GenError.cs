namespace BriraVo
{
    /// <summary>
    /// Error message with an OK button; SplashScreen shows it before it ends the program.
    /// </summary>
    public class GenError : ClickOKMsg
    {
    }
}
