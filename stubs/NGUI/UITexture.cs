// Stand-in for NGUI: UITexture, a widget that shows a whole texture.
public class UITexture : UIWidget
{
}
