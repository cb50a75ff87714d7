/*
 * Game settings held in one static class: vibration, max score, difficulty, speed and table are
 * saved in PlayerPrefs under fixed keys and read back on every access. vsBot lives only in memory,
 * and language is worked out from the system language each time it is read. The enum settings are
 * stored as integers, so an unset key reads as the first member.
 */
using UnityEngine;
public static class Settings
{
    public enum Speed
    {
        Slow, Medium, Fast
    }

    public enum Difficult
    {
        Easy, Medium, Hard
    }
    public enum Table
    {
        Hockey, Football, Cosmos
    }
    private const int MAX_SCORE = 15;
    private const int MIN_SCORE = 3;
    public static bool vsBot = false;
    public static bool vibration
    {
        // An unset key reads as 0, so vibration starts off.
        get { return PlayerPrefs.GetInt("Vibration") ==1; }
        set
        {
            PlayerPrefs.SetInt("Vibration",value?1:0);
        }
    }

    public static Language language
    {
        get
        {
            // Only Russian, Spanish and French map to their own values; every other system
            // language gives English.
            switch (Application.systemLanguage)
            {
  
                case SystemLanguage.Russian:
                    return Language.Russian;
                    
                case SystemLanguage.Spanish:
                    return Language.Spanish;
                    
                case SystemLanguage.French:
                    return Language.French;
                    
                default:
                    return Language.English;
            }
        }

        // The setter is private and empty, so assigning to language has no effect.
        private set { }
    }

    public static int maxScore
    {
        get
        {
            int score = PlayerPrefs.GetInt("MaxScore");
            // A stored 0 means the key was never written, because the setter accepts only 3 to 15;
            // the default of 3 is then saved.
            if (score == 0)
            {
                score = MIN_SCORE;
                PlayerPrefs.SetInt("MaxScore", score);
            }
            return score;
        }
        set
        {
            // Values outside 3 to 15, such as 2 or 16, are dropped, and the old value stays.
            if (value >= MIN_SCORE && value <= MAX_SCORE)
                PlayerPrefs.SetInt("MaxScore", value);
        }
    }

    public static Difficult difficult
    {
        // The stored integer is cast back to the enum without a range check.
        get { return (Difficult)PlayerPrefs.GetInt("Difficult"); }
        set
        {
            PlayerPrefs.SetInt("Difficult", (int)value);

        }
    }

    public static Speed speed
    {
        get { return (Speed)PlayerPrefs.GetInt("Speed"); }
        set
        {
            PlayerPrefs.SetInt("Speed", (int)value);

        }
    }

    public static Table table
    {
        get { return (Table)PlayerPrefs.GetInt("Table"); }
        set
        {
            PlayerPrefs.SetInt("Table", (int)value);

        }
    }
}
