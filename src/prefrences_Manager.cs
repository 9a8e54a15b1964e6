/*
 * Mirrors game state to PlayerPrefs. Awake walks through the stored settings: sound and music
 * volume, 25 level statuses, the coin count, 8 car statuses and two flags. For each key that
 * already exists, the saved value is pushed into sound_Manager's static volumes or into
 * GameManager. For each key that is missing, the current in-game value is written out as the
 * starting record. The public setters overwrite those keys later. GameManager.instance is read
 * throughout, so it must be assigned before this Awake runs.
 */
using UnityEngine;

public class prefrences_Manager : MonoBehaviour {

    public static prefrences_Manager instance;

    void Awake()
    {
        // Assigned first so other scripts, such as sound_Manager, reach this component through the
        // static field.
        instance = this;

       

        //******for sound******

        if (PlayerPrefs.HasKey("soundVol"))
        {
            // Only the static field changes here; sound_Manager.Start copies it onto its audio
            // sources, and Start runs after the Awake of every object loaded with the scene, so
            // the saved volume is the one applied.
            sound_Manager.soundVol = PlayerPrefs.GetFloat("soundVol");
        }
        else
        {
            // On first run, the value sound_Manager currently holds becomes the stored value.
            PlayerPrefs.SetFloat("soundVol", sound_Manager.soundVol);
        }


        //*******for music*******

        if (PlayerPrefs.HasKey("musicVol"))
        {
            // Same pattern as the sound volume: a saved music volume replaces the static value
            // before any audio source reads it.
            sound_Manager.musicVol = PlayerPrefs.GetFloat("musicVol");
        }
        else
        {
            PlayerPrefs.SetFloat("musicVol", sound_Manager.musicVol);
        }


        // Level keys are one-based and GameManager indices zero-based, so "level_1" maps to index
        // 0 and "level_25" to index 24.
        if (PlayerPrefs.HasKey("level_1"))
        {
            GameManager.instance.setLevelStatusByPrefrences(0, PlayerPrefs.GetInt("level_1"));
        }       
        else
        {
            // When the key is missing, GameManager's in-memory status is written out, so the next
            // launch reads it back through the branch above.
            PlayerPrefs.SetInt("level_1", GameManager.instance.getLevelStatus(0));
        }

        if (PlayerPrefs.HasKey("level_2"))
        {
            GameManager.instance.setLevelStatusByPrefrences(1, PlayerPrefs.GetInt("level_2"));
        }
        else
        {
            PlayerPrefs.SetInt("level_2", GameManager.instance.getLevelStatus(1));
        }

        if (PlayerPrefs.HasKey("level_3"))
        {
            GameManager.instance.setLevelStatusByPrefrences(2, PlayerPrefs.GetInt("level_3"));
        }
        else
        {
            PlayerPrefs.SetInt("level_3", GameManager.instance.getLevelStatus(2));
        }

        if (PlayerPrefs.HasKey("level_4"))
        {
            GameManager.instance.setLevelStatusByPrefrences(3, PlayerPrefs.GetInt("level_4"));
        }
        else
        {
            PlayerPrefs.SetInt("level_4", GameManager.instance.getLevelStatus(3));
        }

        if (PlayerPrefs.HasKey("level_5"))
        {
            GameManager.instance.setLevelStatusByPrefrences(4, PlayerPrefs.GetInt("level_5"));
        }
        else
        {
            PlayerPrefs.SetInt("level_5", GameManager.instance.getLevelStatus(4));
        }

        if (PlayerPrefs.HasKey("level_6"))
        {
            GameManager.instance.setLevelStatusByPrefrences(5, PlayerPrefs.GetInt("level_6"));
        }
        else
        {
            PlayerPrefs.SetInt("level_6", GameManager.instance.getLevelStatus(5));
        }

        if (PlayerPrefs.HasKey("level_7"))
        {
            GameManager.instance.setLevelStatusByPrefrences(6, PlayerPrefs.GetInt("level_7"));
        }
        else
        {
            PlayerPrefs.SetInt("level_7", GameManager.instance.getLevelStatus(6));
        }

        if (PlayerPrefs.HasKey("level_8"))
        {
            GameManager.instance.setLevelStatusByPrefrences(7, PlayerPrefs.GetInt("level_8"));
        }
        else
        {
            PlayerPrefs.SetInt("level_8", GameManager.instance.getLevelStatus(7));
        }

        if (PlayerPrefs.HasKey("level_9"))
        {
            GameManager.instance.setLevelStatusByPrefrences(8, PlayerPrefs.GetInt("level_9"));
        }
        else
        {
            PlayerPrefs.SetInt("level_9", GameManager.instance.getLevelStatus(8));
        }


        // Each block stands alone, so a missing level key is seeded by itself without touching
        // keys that already exist.
        if (PlayerPrefs.HasKey("level_10"))
        {
            GameManager.instance.setLevelStatusByPrefrences(9, PlayerPrefs.GetInt("level_10"));
        }
        else
        {
            PlayerPrefs.SetInt("level_10", GameManager.instance.getLevelStatus(9));
        }

        if (PlayerPrefs.HasKey("level_11"))
        {
            GameManager.instance.setLevelStatusByPrefrences(10, PlayerPrefs.GetInt("level_11"));
        }
        else
        {
            PlayerPrefs.SetInt("level_11", GameManager.instance.getLevelStatus(10));
        }

        if (PlayerPrefs.HasKey("level_12"))
        {
            GameManager.instance.setLevelStatusByPrefrences(11, PlayerPrefs.GetInt("level_12"));
        }
        else
        {
            PlayerPrefs.SetInt("level_12", GameManager.instance.getLevelStatus(11));
        }

        if (PlayerPrefs.HasKey("level_13"))
        {
            GameManager.instance.setLevelStatusByPrefrences(12, PlayerPrefs.GetInt("level_13"));
        }
        else
        {
            PlayerPrefs.SetInt("level_13", GameManager.instance.getLevelStatus(12));
        }


        if (PlayerPrefs.HasKey("level_14"))
        {
            GameManager.instance.setLevelStatusByPrefrences(13, PlayerPrefs.GetInt("level_14"));
        }
        else
        {
            PlayerPrefs.SetInt("level_14", GameManager.instance.getLevelStatus(13));
        }

        if (PlayerPrefs.HasKey("level_15"))
        {
            GameManager.instance.setLevelStatusByPrefrences(14, PlayerPrefs.GetInt("level_15"));
        }
        else
        {
            PlayerPrefs.SetInt("level_15", GameManager.instance.getLevelStatus(14));
        }

        if (PlayerPrefs.HasKey("level_16"))
        {
            GameManager.instance.setLevelStatusByPrefrences(15, PlayerPrefs.GetInt("level_16"));
        }
        else
        {
            PlayerPrefs.SetInt("level_16", GameManager.instance.getLevelStatus(15));
        }

        if (PlayerPrefs.HasKey("level_17"))
        {
            GameManager.instance.setLevelStatusByPrefrences(16, PlayerPrefs.GetInt("level_17"));
        }
        else
        {
            PlayerPrefs.SetInt("level_17", GameManager.instance.getLevelStatus(16));
        }

        if (PlayerPrefs.HasKey("level_18"))
        {
            GameManager.instance.setLevelStatusByPrefrences(17, PlayerPrefs.GetInt("level_18"));
        }
        else
        {
            PlayerPrefs.SetInt("level_18", GameManager.instance.getLevelStatus(17));
        }

        if (PlayerPrefs.HasKey("level_19"))
        {
            GameManager.instance.setLevelStatusByPrefrences(18, PlayerPrefs.GetInt("level_19"));
        }
        else
        {
            PlayerPrefs.SetInt("level_19", GameManager.instance.getLevelStatus(18));
        }

        if (PlayerPrefs.HasKey("level_20"))
        {
            GameManager.instance.setLevelStatusByPrefrences(19, PlayerPrefs.GetInt("level_20"));
        }
        else
        {
            PlayerPrefs.SetInt("level_20", GameManager.instance.getLevelStatus(19));
        }

        if (PlayerPrefs.HasKey("level_21"))
        {
            GameManager.instance.setLevelStatusByPrefrences(20, PlayerPrefs.GetInt("level_21"));
        }
        else
        {
            PlayerPrefs.SetInt("level_21", GameManager.instance.getLevelStatus(20));
        }

        if (PlayerPrefs.HasKey("level_22"))
        {
            GameManager.instance.setLevelStatusByPrefrences(21, PlayerPrefs.GetInt("level_22"));
        }
        else
        {
            PlayerPrefs.SetInt("level_22", GameManager.instance.getLevelStatus(21));
        }

        if (PlayerPrefs.HasKey("level_23"))
        {
            GameManager.instance.setLevelStatusByPrefrences(22, PlayerPrefs.GetInt("level_23"));
        }
        else
        {
            PlayerPrefs.SetInt("level_23", GameManager.instance.getLevelStatus(22));
        }

        if (PlayerPrefs.HasKey("level_24"))
        {
            GameManager.instance.setLevelStatusByPrefrences(23, PlayerPrefs.GetInt("level_24"));
        }
        else
        {
            PlayerPrefs.SetInt("level_24", GameManager.instance.getLevelStatus(23));
        }

        if (PlayerPrefs.HasKey("level_25"))
        {
            GameManager.instance.setLevelStatusByPrefrences(24, PlayerPrefs.GetInt("level_25"));
        }
        else
        {
            // Index 24 is the last level handled; setUnlockLevel writes the same 25 keys.
            PlayerPrefs.SetInt("level_25", GameManager.instance.getLevelStatus(24));
        }

        //*********for cars
        if (PlayerPrefs.HasKey("coin"))
        {
            // The coin total follows the same load-or-seed rule, through setCoin_byPrefrences and
            // getCoin.
            GameManager.instance.setCoin_byPrefrences( PlayerPrefs.GetInt("coin"));
        }
        else
        {
            PlayerPrefs.SetInt("coin", GameManager.instance.getCoin());
        }

        // Car keys run from "car_1" to "car_8" for indices 0 to 7, loaded and seeded the same way
        // as the levels.
        if (PlayerPrefs.HasKey("car_1"))
        {
            GameManager.instance.setCarStatusByPrefrences(0, PlayerPrefs.GetInt("car_1"));
        }
        else
        {
            PlayerPrefs.SetInt("car_1", GameManager.instance.getCarStatus(0));
        }

        if (PlayerPrefs.HasKey("car_2"))
        {
            GameManager.instance.setCarStatusByPrefrences(1, PlayerPrefs.GetInt("car_2"));
        }
        else
        {
            PlayerPrefs.SetInt("car_2", GameManager.instance.getCarStatus(1));
        }


        if (PlayerPrefs.HasKey("car_3"))
        {
            GameManager.instance.setCarStatusByPrefrences(2, PlayerPrefs.GetInt("car_3"));
        }
        else
        {
            PlayerPrefs.SetInt("car_3", GameManager.instance.getCarStatus(2));
        }

        if (PlayerPrefs.HasKey("car_4"))
        {
            GameManager.instance.setCarStatusByPrefrences(3, PlayerPrefs.GetInt("car_4"));
        }
        else
        {
            PlayerPrefs.SetInt("car_4", GameManager.instance.getCarStatus(3));
        }

        if (PlayerPrefs.HasKey("car_5"))
        {
            GameManager.instance.setCarStatusByPrefrences(4, PlayerPrefs.GetInt("car_5"));
        }
        else
        {
            PlayerPrefs.SetInt("car_5", GameManager.instance.getCarStatus(4));
        }

        

        if (PlayerPrefs.HasKey("car_6"))
        {
            GameManager.instance.setCarStatusByPrefrences(5, PlayerPrefs.GetInt("car_6"));
        }
        else
        {
            PlayerPrefs.SetInt("car_6", GameManager.instance.getCarStatus(5));
        }

       

        if (PlayerPrefs.HasKey("car_7"))
        {
            GameManager.instance.setCarStatusByPrefrences(6, PlayerPrefs.GetInt("car_7"));
        }
        else
        {
            PlayerPrefs.SetInt("car_7", GameManager.instance.getCarStatus(6));
        }

        

        if (PlayerPrefs.HasKey("car_8"))
        {
            GameManager.instance.setCarStatusByPrefrences(7, PlayerPrefs.GetInt("car_8"));
        }
        else
        {
            PlayerPrefs.SetInt("car_8", GameManager.instance.getCarStatus(7));
        }

        // The ad flag is only seeded with 0 here and is not pushed into any component;
        // setRemoveAds_Purchased changes it to 1.
        if (!PlayerPrefs.HasKey("Removeads"))
        {
            PlayerPrefs.SetInt("Removeads", 0);
        }

        // 0 means the tutorial is still running: UI_Controller checks for 0 before completing
        // tutorial steps and stores 1 after step 3.
        if (!PlayerPrefs.HasKey("tutorial"))
        {
            PlayerPrefs.SetInt("tutorial", 0);
        }

    }

    public void setSoundVol(float sound)
    {
        // PlayerPrefs.Set calls update Unity's store in memory; they reach disk when
        // PlayerPrefs.Save runs or the application quits.
        PlayerPrefs.SetFloat("soundVol", sound);
    }

    public void setMusicVol(float music)
    {
        PlayerPrefs.SetFloat("musicVol", music);
    }

    /// <summary>
    /// Needs an array of at least 25 entries, and entry i is stored under "level_(i+1)". A shorter
    /// array throws IndexOutOfRangeException partway, after the earlier keys are written; extra
    /// entries are ignored.
    /// </summary>
    public void setUnlockLevel(int[] level)
    {
        PlayerPrefs.SetInt("level_1", level[0]);
        PlayerPrefs.SetInt("level_2", level[1]);
        PlayerPrefs.SetInt("level_3", level[2]);
        PlayerPrefs.SetInt("level_4", level[3]);
        PlayerPrefs.SetInt("level_5", level[4]);
        PlayerPrefs.SetInt("level_6", level[5]);
        PlayerPrefs.SetInt("level_7", level[6]);
        PlayerPrefs.SetInt("level_8", level[7]);
        PlayerPrefs.SetInt("level_9", level[8]);
        PlayerPrefs.SetInt("level_10", level[9]);
        PlayerPrefs.SetInt("level_11", level[10]);
        PlayerPrefs.SetInt("level_12", level[11]);
        PlayerPrefs.SetInt("level_13", level[12]);
        PlayerPrefs.SetInt("level_14", level[13]);
        PlayerPrefs.SetInt("level_15", level[14]);
        PlayerPrefs.SetInt("level_16", level[15]);
        PlayerPrefs.SetInt("level_17", level[16]);
        PlayerPrefs.SetInt("level_18", level[17]);
        PlayerPrefs.SetInt("level_19", level[18]);
        PlayerPrefs.SetInt("level_20", level[19]);
        PlayerPrefs.SetInt("level_21", level[20]);
        PlayerPrefs.SetInt("level_22", level[21]);
        PlayerPrefs.SetInt("level_23", level[22]);
        PlayerPrefs.SetInt("level_24", level[23]);
        PlayerPrefs.SetInt("level_25", level[24]);


    }
    /// <summary>
    /// PlayerPrefs.GetInt gives 0 when this key has not been stored.
    /// </summary>
    public int getUnlockLevel()
    {
        return PlayerPrefs.GetInt("unlockedLevel");
    }

    /// <summary>
    /// Same layout as setUnlockLevel for the eight car keys: values[0] goes to "car_1", and fewer
    /// than eight entries throws after the earlier keys are set.
    /// </summary>
    public void setCarValues(int[] values)
    {
        PlayerPrefs.SetInt("car_1", values[0]);
        PlayerPrefs.SetInt("car_2", values[1]);
        PlayerPrefs.SetInt("car_3", values[2]);
        PlayerPrefs.SetInt("car_4", values[3]);
        PlayerPrefs.SetInt("car_5", values[4]);
        PlayerPrefs.SetInt("car_6", values[5]);
        PlayerPrefs.SetInt("car_7", values[6]);
        PlayerPrefs.SetInt("car_8", values[7]);
    }

    /// <summary>
    /// Replaces the stored coin total with the given value; nothing is added to the old total here.
    /// </summary>
    public void setCoin(int totalCoin)
    {
        PlayerPrefs.SetInt("coin", totalCoin);
    }

    /// <summary>
    /// Sets the flag to 1; nothing in this class sets it back to 0.
    /// </summary>
    public void setRemoveAds_Purchased()
    {
        PlayerPrefs.SetInt("Removeads", 1);
    }
}
