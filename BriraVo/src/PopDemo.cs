namespace BriraVo
{
    /// <summary>
    /// Tells that the trial period is over; SplashScreen ends the program once it is closed.
    /// </summary>
    public class PopDemo : ClickOKMsg
    {
        public PopDemo()
        {
            this.lb_main.Text = GEN_Locale.POPDEMO_MAIN;
        }
    }
}
