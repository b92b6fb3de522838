/*
 * Counts and shows elapsed play time as MM:SS on a UILabel. The total lives in a static field so
 * it can be saved for a checkpoint and restored. It advances only while the timer is started, the
 * game is not over, not paused and not finished.
 */
using UnityEngine;

public class BigTimer : MonoBehaviour
{

    public UILabel mGameTime;
    public UILabel mGameTimeLabel;
    /// <summary>
    /// Despite its name, this accumulates seconds, because it adds Time.deltaTime each frame.
    /// </summary>
    public static float m_tot_MilliSeconds;
    private float m_miliseconds;
    private int m_seconds;
    private int m_mins;
    public static bool m_startTimer = false;

    // Use this for initialization
    void Start()
    {
        mGameTime = this.gameObject.GetComponent<UILabel>();
		// After a checkpoint past 1, the saved time is restored. m_startTimer is not set on this
		// path, so counting resumes only if the static flag is already true.
		if (PlayerPrefs.GetInt ("checkpoint") > 1)
		{
			m_tot_MilliSeconds= PlayerPrefs.GetFloat("CheckPointTime");
		}
		else if (PlayerPrefs.GetInt ("checkpoint") <=1 )
		{

			m_tot_MilliSeconds=0;
			m_startTimer=true;
		}
    }

    // Update is called once per frame
    void Update()
    {

        if (m_startTimer == true && coillisiontest.isgameover == false && PlayerPrefs.GetInt("paused") == 0 && coillisiontest.isFinish == false)
        {
            m_tot_MilliSeconds += Time.deltaTime;
            // The cast applies before the division. For example, 65.7 s becomes 65, which gives 1
            // minute and 5 seconds and is shown as "01:05".
            m_mins = (int)m_tot_MilliSeconds / 60;
            m_seconds = (int)m_tot_MilliSeconds % 60;
        }
        // Values under 10 get a leading zero, e.g. 605 s gives "10:05".
        if (m_seconds > 9 && m_mins > 9)
        {
            mGameTime.text = string.Format("{0}:{1}", m_mins, m_seconds);
       
        }
        else if (m_mins > 9 && m_seconds <= 9)
        {
            mGameTime.text = string.Format("{0}:0{1}", m_mins, m_seconds);
		}
        else if (m_mins <= 9 && m_seconds > 9)
        {
            mGameTime.text = string.Format("0{0}:{1}", m_mins, m_seconds);
        }
        else if (m_mins <= 9 && m_seconds <= 9)
        {
            mGameTime.text = string.Format("0{0}:0{1}", m_mins, m_seconds);
			
        }
    }


    /// <summary>
    /// Saves the current total under "CheckPointTime", which Start reads back when checkpoint is
    /// above 1.
    /// </summary>
    public static void StoreTimer()
    {

		PlayerPrefs.SetFloat("CheckPointTime",m_tot_MilliSeconds);
    }

    void OnGUI()
    {
    }
}
