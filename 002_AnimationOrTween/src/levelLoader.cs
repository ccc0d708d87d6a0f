/*
 * Reads the quick-play or career XML text asset and turns each level element into a menu entry.
 * For each entry it picks a locked or unlocked prefab, instantiates it, fills its level_menu_item
 * and parents it under the object named Helper.PARAMETER_LEVELITEMS. It also keeps an aLevel copy
 * in levelList, which getLevel searches later by ID. setUserManager has to run before parseLevels,
 * because holderUser decides which entries are unlocked.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Collections;

public class levelLoader : MonoBehaviour 
{
	public TextAsset rawTXT;
    public TextAsset rawTXTQuick;
	public GameObject levelItem;
    public GameObject trackUnlocked;

    public GameObject track_lockedGraphics;

    public GameObject parentMenu;

	string level_name;
		
	private string level_graphic;
	private string level_filename;
	
	bool headerExists = false;
	private int level_id;

	string sLabel;
	string graphicNameHolder;
	int totalLaps;
	int blm_mousediff;

    int difficulty;

	private bool hasUnlocked = false;
	private int unlockTime;
	
	int levelCount = 0;
	
	ArrayList levelList;
	UserManager holderUser;
	
	int levelNumber;

    aLevel theLevel;
    aLevel levelHolder;

    int playerLevel;

    int Place;

    float startingTimer;

    float prizeMoney = 0;
	
	public void parseLevels(bool quickplay)
	{
        // The list and the ID counter are reset on every call, so IDs start again at 1 each time
        // the levels are parsed.
        levelList = new ArrayList();
		
		levelCount = 0;

        // This replaces any parentMenu set in the inspector, so the named object has to exist in
        // the scene before parsing.
        parentMenu =  GameObject.Find(Helper.PARAMETER_LEVELITEMS);
		
		Debug.Log(Helper.PARAMETER_PARSELEVELS + quickplay);
		
		XmlDocument xmlDoc = new XmlDocument();

        if (quickplay)
        {
            xmlDoc.Load(new StringReader(rawTXTQuick.text));
        }

        else
        {
            xmlDoc.Load(new StringReader(rawTXT.text));
        }
													
		// Only children named Helper.PARAMETER_LEVEL inside level-list elements are read; other
		// children are skipped.
		XmlNodeList nodes = xmlDoc.GetElementsByTagName(Helper.PARAMETER_LEVEL_LIST);
 
		foreach (XmlNode node in nodes)
		{
			XmlNodeList nodeChildren = node.ChildNodes;
			
			foreach (XmlNode levels in nodeChildren)
			{
				ArrayList availableCars = new ArrayList();					

				if(levels.Name == Helper.PARAMETER_LEVEL)
				{                 
					levelNumber++;

					// Only hasUnlocked is reset for each level. Label, laps, prize money and the
					// other values keep the previous level's value when a tag is missing.
					hasUnlocked = false;

					foreach (XmlNode stats in levels)
					{
						if (stats.Name == Helper.PARAMETER_LABEL)
						{					
							sLabel = stats.InnerText;
						}					
						if (stats.Name == Helper.PARAMETER_FILENAME)
						{	
							level_filename = stats.InnerText;
						}
           
						if (stats.Name == Helper.PARAMETER_GRAPHIC)
						{					
							graphicNameHolder = stats.InnerText;
						}		

						if (stats.Name == Helper.PARAMETER_DIFFICULTY)
						{					
							// Convert.ToInt16 throws on text that is not numeric or lies outside
							// -32768..32767, and that stops the whole parse.
							difficulty = Convert.ToInt16(stats.InnerText);
						}												
						if (stats.Name == Helper.PARAMETER_LAPS)
						{					
							totalLaps = Convert.ToInt16(stats.InnerText);
						}
											
						if (stats.Name == Helper.PARAMETER_MOUSEDIFFICULTY)
						{					
							blm_mousediff = Convert.ToInt16(stats.InnerText);
						}
						
						if (stats.Name == Helper.PARAMETER_CARS)
						{					
							foreach (XmlNode carname in stats)
							{
								if(carname.Name == Helper.PARAMETER_CAR)
								{
									availableCars.Add(Convert.ToInt16(carname.InnerText));
								}
							}
						}

						if (stats.Name == Helper.PARAMETER_STARTINGTIMER)
						{					
							startingTimer = Convert.ToInt16(stats.InnerText);
						}

						if(stats.Name == Helper.PARAMETER_UNLOCKTIME)
						{					
							hasUnlocked = true;
							unlockTime = Convert.ToInt16(stats.InnerText);
						}	

						if(stats.Name == Helper.PARAMETER_ENTRYFEE)
						{
							// An entry fee is stored as negative prize money, so a fee of 500
							// gives -500. When a level has both an entry fee tag and a prize money
							// tag, the one that comes later in the XML wins.
							prizeMoney = -Convert.ToSingle(stats.InnerText);
						}

						if(stats.Name == Helper.PARAMETER_PRIZEMONEY)
						{
							prizeMoney = Convert.ToSingle(stats.InnerText);
						}

						if(stats.Name == Helper.PARAMETER_PLACE_TAG)
						{
							Place = Convert.ToInt16(stats.InnerText);
						}

						if(stats.Name == Helper.PARAMETER_PLAYERLEVEL)
						{
							playerLevel = Convert.ToInt16(stats.InnerText);
						}
					}
					
					// IDs start at 1: the first level element gets matchingID 1.
					levelCount++;

					headerExists = false;
					
					GameObject theInstantiation;


                    // Quick play asks the user about the zero-based track index (levelCount - 1).
                    // In career mode an entry is unlocked when playerLevel >= levelCount, so
                    // player level 3 unlocks levels 1 to 3 and level 4 uses levelItem.
                    if (quickplay == true)
                    {
                        if(holderUser.isTrackUnlocked(levelCount - 1))
                        {
                            theInstantiation = (GameObject)Instantiate(trackUnlocked);
                        }
                        else
                        {
                            theInstantiation = (GameObject)Instantiate(track_lockedGraphics);
                        }

                    }  
                    else
                    {
                        if(holderUser.playerLevel >= levelCount)
                            theInstantiation = (GameObject)Instantiate(trackUnlocked);
                        else
                            theInstantiation = (GameObject)Instantiate(levelItem);
                    }
					
					// Each of the three prefabs has to carry a level_menu_item, because the
					// assignments below need it.
					level_menu_item loader = (level_menu_item) theInstantiation.GetComponent(typeof(level_menu_item));
					
					loader.matchingID = levelCount;
					loader.filename = level_filename;
					loader.graphicName = graphicNameHolder;
					// updateGraphic and updateText read fields set just above them, so they must
					// come after those assignments. Values assigned after updateText do not appear
					// in the label text.
					loader.updateGraphic();
					loader.label = sLabel;
					loader.totalLaps = totalLaps;
					loader.difficulty = difficulty;
					loader.mouseDifficulty = blm_mousediff;
					loader.updateText();
					loader.availableCars = availableCars;
					loader.unlockTime = unlockTime;
					loader.hasUnlock = hasUnlocked;
					loader.isQuickPlay = quickplay;
					loader.Place = Place;
					loader.playerLevel = playerLevel;
					loader.prizeMoney = prizeMoney;
					
					theInstantiation.transform.parent = parentMenu.transform;

                    // This copy is what getLevel hands to levelManager. It shares the same
                    // availableCars list instance with the menu item.
                    aLevel levelHolder = new aLevel();

                    levelHolder.matchingID = levelCount;
                    levelHolder.graphicName = graphicNameHolder;
                    levelHolder.label = sLabel;
                    levelHolder.totalLaps = totalLaps;
                    levelHolder.difficulty = difficulty;
                    levelHolder.mouseDifficulty = blm_mousediff;
                    levelHolder.availableCars = availableCars;
                    levelHolder.filename = level_filename;
                    levelHolder.unlockTime = unlockTime;
                    levelHolder.hasUnlock = hasUnlocked;
                    levelHolder.isQuickPlay = quickplay;
                    levelHolder.Place = Place;
                    levelHolder.playerLevel = playerLevel;
                    levelHolder.prizeMoney = prizeMoney;

                    levelList.Add(levelHolder);
                    
				}
			}
		}
		Debug.Log (Helper.PARAMETER_ITEMSLOADED + levelNumber);

	}
    /// <summary>
    /// Searches levelList from start to end, so the last entry with a matching ID wins. When no
    /// entry matches, it returns the level found by an earlier call, or null if nothing has matched
    /// yet.
    /// </summary>
    public aLevel getLevel(int theID)
    {
        for (int pp = 0; pp < levelList.Count; pp++)
        {
           levelHolder = (aLevel)(levelList[pp]);
            if (levelHolder.matchingID == theID)
            {
                theLevel = levelHolder;
            }
        }

        return theLevel;
    }

    /// <summary>
    /// Must be called before parseLevels, which reads holderUser to decide locking.
    /// </summary>
    public void setUserManager(UserManager manU)
    {
        holderUser = manU;
    }
	
}
