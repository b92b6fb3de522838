// Stand-in for NGUI: UILabel, a widget that shows text.
public class UILabel : UIWidget
{
    string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; } }

    public int fontSize { get; set; } = 16;
}
