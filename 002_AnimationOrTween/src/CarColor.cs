/*
 * Sets a car's paint colour or skin texture, either by index from a selection menu or at random
 * when the car spawns. Start builds an eight-colour palette and finds which of the renderer's
 * material slots matches materialToLookFor. Colours are written to that slot only, while textures
 * go to the renderer's shared material. Colour takes precedence over texture whenever colorChange
 * is set. Start does nothing when materialToLookFor is unassigned.
 */
using UnityEngine;
using System.Collections;

public class CarColor : MonoBehaviour {
	
	
	public bool colorChange;
	
	public bool changeRandom;
	public bool randomChangePerSpawn;
	
	public Color myColor;
	public Material materialToLookFor;
	public Renderer carRenderer;
	public Texture2D[] textures;
	
	/// <summary>
	/// Material slot that setColor tints; stays 0 when there is no Renderer or no slot matches.
	/// </summary>
	int myMaterialIndex=0;
	
	bool didSetupColors=false;
	
	Color previewColor;
	
	ArrayList colors;
	
	bool didSetColor=false;
	Color lastColorSet;
	
	int randomColorIndex;
	
	
	// Use this for initialization
	void Start () {
		
		if(materialToLookFor==null){
			return;
		}
		
		setupColors();
		sortRenderer();
		
		if(randomChangePerSpawn){
		if(changeRandom||colorChange){
			randomCover();
		}
		}
		
	
	}
	/// <summary>
	/// Compares the text form of each material with that of materialToLookFor over their first
	/// characters; when several slots match, the last one is kept.
	/// </summary>
	void sortRenderer(){
		
		carRenderer=gameObject.GetComponent<Renderer>();	
		if(carRenderer==null){
			myMaterialIndex=0;
			return;
		}
		

		string materialString=""+materialToLookFor+" (Instance)";
		for(int i=0; i<carRenderer.materials.Length;i++){
			string rString=""+carRenderer.transform.renderer.materials[i]+" (Instance)";
			
			bool isMat=true;
			for(int j=0; j<23; j++){
				if(materialString[j]!=rString[j]){
					isMat=false;
				}
			}
			if(isMat){
				myMaterialIndex=i;
			}
			
		}
	}
	
	/// <summary>
	/// Keeps the colour in previewColor so repeatSet can apply it again, and tints only the slot
	/// chosen by sortRenderer.
	/// </summary>
	public void setColor(Color aCol){
		previewColor=aCol;
		carRenderer.transform.renderer.materials[myMaterialIndex].color=aCol;
		didSetColor=true;
	}
	void repeatSet(){
		setColor(previewColor);
	}
	
	public void setColorWithIndex(int anIndex){
		
		if(textures.Length>0 && anIndex < textures.Length){
			return;
		}
		
		sortRenderer();
		setupColors();
		Color theColor=(Color)(colors[anIndex]);
		setColor(theColor);
	
	}
	
	/// <summary>
	/// Writes to the shared material, so other objects using that material change as well; an index
	/// at or past the texture count changes nothing.
	/// </summary>
	public void setTextureWithIndex(int anIndex){
		sortRenderer();
		if(textures.Length>0){
			if(anIndex < (textures.Length)){
				carRenderer.sharedMaterial.SetTexture("_MainTex", textures[anIndex]);
			}
		}
		
	}
	
	/// <summary>
	/// Builds the palette on first use, so callers can ask before Start runs; the count is 8.
	/// </summary>
	public int getTotalColors(){
		if(colors==null){
			setupColors();
		}
		return colors.Count;
	}
	
	public int getTotalTextures(){
		return textures.Length;
	}
	
	/// <summary>
	/// Rebuilt on every call; index 0 is white, 2 red and 7 magenta.
	/// </summary>
	void setupColors(){
		colors=new ArrayList();
		colors.Add(Color.white);
		colors.Add(Color.black);
		colors.Add(Color.red);
		colors.Add(Color.yellow);
		colors.Add(Color.green);
		colors.Add(Color.blue);
		colors.Add(Color.grey);
		colors.Add(Color.magenta);
	}
	
	/// <summary>
	/// Returns the index picked, or the previous pick when neither colorChange nor changeRandom is
	/// set.
	/// </summary>
	public int randomCover(){
		sortRenderer();
		if(colorChange){
			randomColorIndex=Random.Range(0, getTotalColors());
			setColorWithIndex(randomColorIndex);
		}
		else if(changeRandom){
			// Random.Range with ints excludes the upper bound, so textures.Length lets every skin
			// be picked: 0 to 3 with 4 textures.
			randomColorIndex=Random.Range(0, textures.Length);
			carRenderer.sharedMaterial.SetTexture("_MainTex", textures[randomColorIndex]);
		}
	
		
		return randomColorIndex;
	}
	
	int pickedIndex;
	/// <summary>
	/// Example: with 8 colours and exceptNum 3 it keeps drawing until 0 to 2 or 4 to 7 comes up;
	/// with one choice or none the result stays exceptNum.
	/// </summary>
	public void randomCoverExcept(int exceptNum){
		sortRenderer();
		pickedIndex=exceptNum;
		// Rerolls until the pick differs from exceptNum, as long as there are two choices or more.
		int choices=colorChange ? getTotalColors() : (changeRandom ? textures.Length : 0);
		while(pickedIndex==exceptNum && choices>1){
				if(colorChange){
					pickedIndex=Random.Range(0, getTotalColors());
				}
				else if(changeRandom){
					pickedIndex=Random.Range(0, textures.Length);
				}
			}
		
		if(colorChange){
			setColorWithIndex(pickedIndex);
		}
		else if(changeRandom){
			carRenderer.sharedMaterial.SetTexture("_MainTex", textures[pickedIndex]);
		}
			
	}
	
}
