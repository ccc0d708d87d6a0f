/*
 * Draws a GUI box holding a list of resolution names and returns the width and height of the entry
 * clicked this call, or the passed-in vector unchanged. It uses GUI and GUILayout areas, so it has
 * to be called from OnGUI. The scroll value and slot count are static, so every list drawn through
 * this class shares one scroll position, and that position carries over between frames.
 * listContents and resList are read as parallel arrays, and listSkins needs at least three skins:
 * frame, inner area and buttons.
 */
using UnityEngine;

public class ListControls 
{
	private static float sbHeight;
    private static float MoveAmount = 33;
    private static int numberofslots = 9;

    public static Vector2 ResListbox(Rect dimensions, string[] listContents, GUISkin[] listSkins, Vector2 resvec, Resolution[] resList)
    {
        GUI.skin = listSkins[0];
        GUILayout.BeginArea(dimensions, string.Empty, GUI.skin.box);
        // Slots that fit without scrolling: a 300-pixel-high rect gives 300 / 33 = 9, so a tenth
        // entry brings in the scrollbar.
        numberofslots = (int)dimensions.height / (int)MoveAmount;
        if (listContents != null && listContents.Length > numberofslots)
        {
            sbHeight = GUI.VerticalScrollbar(new Rect(2, 2, 80, dimensions.height - 5), sbHeight, 1, dimensions.height - 10, (listContents.Length * MoveAmount + 10));
        }
        else
        {
            // With no scrollbar the offset below (height - 10 - sbHeight) comes to 0, so the list
            // starts at the top.
            sbHeight = dimensions.height - 10;
        }

        if (listContents != null)
        {
            GUI.skin = listSkins[1];
            
            if(listContents.Length > numberofslots)
            {
                GUILayout.BeginArea(new Rect(10, 10, dimensions.width - 10, dimensions.height - 20), string.Empty, GUI.skin.box);
            }
            else
            {
                GUILayout.BeginArea(new Rect(5, 10, dimensions.width - 5, dimensions.height - 20), string.Empty, GUI.skin.box);
            }

            // Scrolling to a larger sbHeight makes this offset smaller, so the content moves up by
            // that amount.
            GUILayout.BeginArea(new Rect(0, dimensions.height - 10 - sbHeight, dimensions.width - 10, (listContents.Length * MoveAmount + 10)), string.Empty, GUI.skin.box);

            GUI.skin = listSkins[2];

            for (int i = 0; i < listContents.Length; i++)
            {
                if (GUI.Button(new Rect(20, (0 + i) * MoveAmount, dimensions.width - 50, 30), listContents[i]))
                {
                    resvec.x = resList[i].width;
                    resvec.y = resList[i].height;
                }
            }

            GUI.skin = listSkins[0];

            // The nested areas are closed in reverse order: three EndArea calls when a list was
            // drawn and one when listContents is null.
            GUILayout.EndArea();

            GUILayout.EndArea();
        }

        GUILayout.EndArea();

        return resvec;
    }
}
