// Stand-in for DMSoft's SkinCrafter, the skinning library. Skins only change how windows are
// drawn, so here the calls do nothing and the windows keep their own look.
namespace DMSoft
{
    public class SkinCrafter
    {
        public void SetCustomSkinWnd(int hWnd, string skinName, bool frame) { }

        public void ExcludeWnd(int hWnd, bool exclude) { }
    }
}
