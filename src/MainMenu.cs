/*
 * Runs the main menu of a vehicle game with Unity's immediate-mode GUI, drawn on a fixed 2048 by
 * 1536 design canvas that is scaled to the screen every frame. Awake uses the saved "Restart" flag
 * to decide whether the menu or the gameplay objects start active, and it fills in any saved
 * settings that are missing. OnGUI then draws one of three screens, chosen by two flags: the main
 * menu with its vehicle and sound buttons, a normal stage screen, or a chained stage screen. Both
 * stage screens read saved progress from "Stageenables" on every pass. Picking a stage either
 * turns on the in-scene gameplay objects or loads a scene by build index.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
/// <summary>
/// These textures are drawn as plain images, not buttons: the backgrounds, the vehicle pictures,
/// and the unlocked mark placed under each open stage.
/// </summary>
public Texture2D BGtexture,BGtexture2,VE1texture,VE2texture,VE3texture,BGStagetexture,BGStagetexture2,unLockedtexture;
/// <summary>
/// These gameplay objects stay off while the menu shows. Stage 1 on the normal screen turns all
/// four on and hides this menu instead of loading a scene.
/// </summary>
public GameObject Gameplaycameera,Garadge,Vehicle,Gamecontroller;
/// <summary>
/// For each stage, the unlocked style dresses the live button and the matching locked style dresses
/// the placeholder drawn at the same rect.
/// </summary>
public GUIStyle plybtnstyle,MoreGamebtnstyle,MoreGamebtnstyle2,text,SoundBtnstyle,STG1unloackstyle,STG2unloackstyle,STG3unloackstyle,STG4unloackstyle,STG5unloackstyle,STG6unloackstyle,STG7unloackstyle,STG8unloackstyle,STG9unloackstyle,STG10unloackstyle,STG11unloackstyle,STG12unloackstyle; 
public GUIStyle STG2loackstyle, STG3loackstyle,SoundBtnstyle2, STG4loackstyle,STG5loackstyle,STG6loackstyle,STG7loackstyle,STG8loackstyle,STG9loackstyle,STG10loackstyle,STG11loackstyle,STG12loackstyle,BackButtonstyle;
public AudioClip Buttonclicksound;
/// <summary>
/// sound mirrors the saved "sound" value. stageselection and stageselectionchained choose the
/// screen OnGUI draws, and when both are false the main menu shows.
/// </summary>
public bool sound,stageselection,stageselectionchained;
public GUIStyle Btnchained;
/// <summary>
/// This is the design resolution that every rect in OnGUI is written in. OnGUI divides the screen
/// size by these values to build the GUI scale.
/// </summary>
public float originalWid=2048f,originalHeig=1536f;
/// <summary>
/// The GUI scale is rebuilt every pass. Its z stays 1, so the matrix only stretches x and y.
/// </summary>
Vector3 scale;
public int x1,y1,x2,y2,x3,y3,x4,y4,x5,y5,x6,y6,x7,y7,x8,y8,x9,y9,x10,y10,x11,y11,x12,y12,x13,y13,x14,y14,x15,y15,x16,y16,x17,y17,x18,y18,x19,y19,x20,y20,x21,y21,x22,y22,x23,y23,x24,y24,x25,y25,x26,y26;
/// <summary>
/// Holds saved stage progress. It is reloaded from PlayerPrefs at the top of every OnGUI pass, so
/// the stage screens follow the latest saved value.
/// </summary>
int stageenables;
public GUIStyle veh1,veh2,veh3,veh4;

	/// <summary>
	/// Runs before Start and decides which objects are live for this scene load. The "Restart" flag
	/// is read and reset here, so a nonzero value takes effect for one load only.
	/// </summary>
	void Awake(){
		Application.targetFrameRate = 60;
		// A "Restart" value of 0 means show the menu, so the four gameplay objects are turned off.
		// Any other value skips the menu by turning this object off, then stores 0 so the next
		// load shows the menu again.
		if(PlayerPrefs.HasKey("Restart")){
			if(PlayerPrefs.GetInt ("Restart")==0){
				Garadge.SetActive (false);
				Gameplaycameera.SetActive (false);
				Vehicle.SetActive (false);
				Gamecontroller.SetActive(false);
			}
			else{
				// With this object off, OnGUI stops drawing and no part of the menu shows. The
				// gameplay objects keep whatever active state the scene gave them.
				gameObject.SetActive (false);
				PlayerPrefs.SetInt ("Restart", 0);
			}
		}
		else{
			// With no "Restart" key yet, it is saved as 0 and handled like the show-menu case.
			PlayerPrefs.SetInt ("Restart", 0);
			Gameplaycameera.SetActive (false);
			Garadge.SetActive (false);
			Vehicle.SetActive (false);
			Gamecontroller.SetActive(false);
		}
		// Background music starts when the saved value is exactly 1. A missing key counts as
		// on: it is saved as 1 and the music starts too.
		if(PlayerPrefs.HasKey("sound")){

			if(PlayerPrefs.GetInt("sound") ==1){
				GetComponent<AudioSource>().Play();
				sound=true;
			}
			else{
				sound=false;
			}
		}
		else{
				PlayerPrefs.SetInt("sound",1);
				GetComponent<AudioSource>().Play();
				sound=true;
		}

		// When the key is missing, the saved value becomes 0 but the field is set to 1. OnGUI
		// reloads the field from the saved value on its first pass, so the stage screens see 0,
		// and at 0 only stage 1 and chained slot 1 are live.
		if(PlayerPrefs.HasKey("Stageenables")){
			stageenables=PlayerPrefs.GetInt("Stageenables");
		}
		
		else{
			PlayerPrefs.SetInt("Stageenables",0);
			stageenables=1;
		}
		
		// Each of the remaining keys is written only when it is missing, with a default value.
		// Existing values are left as they are.
		if(PlayerPrefs.HasKey("crashed")){
			
		}else{
			PlayerPrefs.SetInt("crashed",0);
		}
		
		if(PlayerPrefs.HasKey("veh")){
			
		}else{
			PlayerPrefs.SetInt("veh",1);
		}

		if(PlayerPrefs.HasKey("unlock1")){
		}else{
			PlayerPrefs.SetInt("unlock1",0);
		}
		if(PlayerPrefs.HasKey("rated")){
		}else{
			PlayerPrefs.SetInt("rated",0);
		}
	}
	void showAds(){
		
	}
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("stunttruck",0);
		stageselection=false;
		stageselectionchained=false;
	}
	/// <summary>
	/// A public entry that opens the normal stage screen with "veh" saved as 2. This matches what
	/// the second vehicle button does once "unlock1" is 1.
	/// </summary>
	public void unlock()
	{
		stageselection=true;
		PlayerPrefs.SetInt("veh",2);
	}

	void OnGUI (){
		// On a 1024 by 768 screen both factors are 0.5. The play button at design x 1194 (2048
		// minus 854) is then drawn at screen x 597. The divisors are floats, so the division keeps
		// its fraction.
		scale.x = Screen.width/originalWid; 
		scale.y = Screen.height/originalHeig; 
		scale.z = 1;
		// The previous matrix is kept and put back at the end of OnGUI, so GUI drawn after this
		// method is not scaled by it.
		Matrix4x4 savedMatrix = GUI.matrix; 

		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		// Reloaded on every pass, so a change to the saved progress shows on the next pass without
		// reopening the menu.
		stageenables=PlayerPrefs.GetInt("Stageenables");
		// The backgrounds are drawn first, so every button and texture below is drawn over them.
		GUI.DrawTexture(new Rect (0, 0, originalWid,originalHeig),BGtexture);
		GUI.DrawTexture(new Rect (1118,-80,594,525),BGtexture2);

			// The main menu shows only when neither stage screen is open.
			if(!stageselection && !stageselectionchained ){
					// First vehicle button: saves "veh" as 1 and opens the normal stage screen.
					// GUI.Button returns true only for the event that completes the click, so this
					// runs once per click.
					if(GUI.Button(new Rect(originalWid-854,originalHeig-666,823,303), "",plybtnstyle)) {
						if (sound){
								AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);}
			
						stageselection=true;

							// Only sets a flag on the ads singleton. Both back buttons set it back
							// to false.
							AdsControl.Instance.showoffergameplay=true;

							PlayerPrefs.SetInt("veh",1);
					}
						GUI.DrawTexture(new Rect (1773, 951,170,141),VE1texture);
					// Second vehicle button: once "unlock1" is 1, it opens the normal stage screen
					// with "veh" saved as 2. Until then it only calls the rewarded ad show and
					// leaves the screen as it is.
					if(GUI.Button(new Rect(originalWid-854,originalHeig-369,823,303), "",MoreGamebtnstyle)) {
							AdsControl.Instance.showoffergameplay=true;

							if(PlayerPrefs.GetInt("unlock1")==1){
								stageselection=true;
								PlayerPrefs.SetInt("veh",2);
							}
							else{
								AdinCube.Rewarded.Show();
							}
					}

				// Opens the chained stage screen without writing "veh", so the saved vehicle value
				// is left as it was.
				if(GUI.Button(new Rect(originalWid-818,originalHeig-932,823,303), "Play Chained Mode",Btnchained)) {
					stageselectionchained=true;
					
				}
				
				GUI.DrawTexture(new Rect (1773, 1249,170,141),VE2texture);

					// Third vehicle button: both branches open the normal stage screen and save
					// "veh" as 3. Only a press made while "rated" is 0 also stores "rated" as 1
					// and calls OpenURL, so later presses skip that step.
					if(GUI.Button(new Rect(originalWid-1849,originalHeig-367,823,303), "",MoreGamebtnstyle2)) {
							AdsControl.Instance.showoffergameplay=true;

							if(PlayerPrefs.GetInt("rated")==0){
								stageselection=true;
								PlayerPrefs.SetInt("rated",1);
								PlayerPrefs.SetInt("veh",3);
								Application.OpenURL("");
								}
							else{
								stageselection=true;
								PlayerPrefs.SetInt("veh",3);
							}
					}
					// The label and the third vehicle picture are drawn every pass, whatever the
					// "rated" value is.
					GUI.Label(new Rect(163, 1109,151,182),"Rate Us to Unlock Vehicle",text);
					GUI.DrawTexture(new Rect (791, 1226,151,182),VE3texture);


					// One rect holds two buttons, and the style shows the current state. A click
					// flips sound, the saved value and the music together. When sound is being
					// turned on, it is set true before the click check, so the click sound plays
					// in both directions.
					if(sound){
					if(GUI.Button(new Rect(10, originalHeig-208,141,181), "",SoundBtnstyle)){
							if (sound){
								AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);}
						sound=false;
						PlayerPrefs.SetInt("sound",0);
						GetComponent<AudioSource>().Pause();}
					}	
					else {
						if(GUI.Button(new Rect(10, originalHeig-208,141,181), "",SoundBtnstyle2)){
							sound=true;
  							GetComponent<AudioSource>().Play();
							if (sound){
								AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);}

							PlayerPrefs.SetInt("sound",1);
					}}
			}
		
	// Normal stage screen. Stage 1 is always live and stays in this scene. Every other live button
	// loads a scene whose build index is one less than its stage number.
	if(stageselection){
		GUI.DrawTexture(new Rect (0, 0,2063,1546),BGStagetexture2);
		GUI.DrawTexture(new Rect (124, 179,1801,1271),BGStagetexture);


		// One click turns on the gameplay objects and turns this menu object off. The rest of this
		// OnGUI pass still runs, including the matrix reset at the end.
		if(GUI.Button(new Rect(originalWid-1767, originalHeig-1127,154,219), "",STG1unloackstyle)){
					Gameplaycameera.SetActive(true);
					Garadge.SetActive(true);
					gameObject.SetActive(false);
					Vehicle.SetActive(true);
					Gamecontroller.SetActive(true);
			}
		// Each unlocked mark sits 174 design units below its button: for stage 1, the button's top
		// is at y 409 (1536 minus 1127) and the mark's top is at y 583.
		GUI.DrawTexture(new Rect (originalWid-1796,originalHeig-953,210,81),unLockedtexture);
			// Each block handles one progress value, the last 9 and up. Only the block for "stageenables"
			// draws live buttons, for every stage up to that value. Every other block draws one
			// locked placeholder for its own slot. Once progress is past a block, GUI.enabled is
			// turned off so that placeholder does not react. When progress equals the block, the
			// live buttons draw over the same rects.
			if(stageenables>2){
				GUI.enabled=false;
			}
		// Example with stageenables at 5: blocks 2 to 4 draw disabled placeholders, and block 5
		// draws live stages 2 to 5 (scenes 1 to 4) with their marks. Blocks 6 to 9 draw enabled
		// placeholders whose clicks do nothing. At 0 or 1, every block falls to its placeholder
		// and only stage 1 is live.
		if(stageenables==2){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
				Application.LoadLevel (1);
			}
			GUI.DrawTexture(new Rect (originalWid-1535,originalHeig-953,210,81),unLockedtexture);
		}
		else{
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2loackstyle)){
					
				}
			}
		// GUI.enabled is global GUI state, so it is set back to true after each block. Otherwise a
		// disabled state would carry into later blocks and the back button.
		GUI.enabled =true;
			if(stageenables>3){
				GUI.enabled=false;
			}
		if(stageenables==3){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
				Application.LoadLevel (1);
			}
			if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
				Application.LoadLevel (2);
			}
				GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
		}
		else{
				if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3loackstyle)){
					
				}
			}
		GUI.enabled =true;
			if(stageenables>4){
				GUI.enabled=false;
			}
		if(stageenables==4){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
			Application.LoadLevel (1);
		}
		if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
			Application.LoadLevel (2);
		}
		if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
			Application.LoadLevel (3);
		}
		
		GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
		GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
		GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
				}
		else
		{
				if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4loackstyle)){
					
				}
			}
		GUI.enabled =true;
			if(stageenables>5){
				GUI.enabled=false;
			}
		if(stageenables==5){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
				Application.LoadLevel (1);
			}
			if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
				Application.LoadLevel (2);
			}
			if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
				Application.LoadLevel (3);
			}
			if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
				Application.LoadLevel (4);
				}
			
			GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
				}
		else
		{
				if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5loackstyle)){
					
				}
			}
		GUI.enabled =true;
			if(stageenables>6){
				GUI.enabled=false;
			}
		if(stageenables==6){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
				Application.LoadLevel (1);
			}
			if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
				Application.LoadLevel (2);
			}
			if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
				Application.LoadLevel (3);
			}
			if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
				Application.LoadLevel (4);
			}
			if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6unloackstyle)){
				Application.LoadLevel (5);
				}
			
			GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-463, originalHeig-953,210,81),unLockedtexture);
				}
		else
		{
				if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6loackstyle)){
					
				}
			}
		GUI.enabled =true;
			if(stageenables>7){
				GUI.enabled=false;
			}
		if(stageenables==7){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
				Application.LoadLevel (1);
			}
			if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
				Application.LoadLevel (2);
			}
			if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
				Application.LoadLevel (3);
			}
			if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
				Application.LoadLevel (4);
			}
			if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6unloackstyle)){
				Application.LoadLevel (5);
			}
		// Stages 2 to 6 sit in the top row at design y 409, and stages 7 to 9 start a second row
		// at y 950 (1536 minus 586).
		if(GUI.Button(new Rect(originalWid-1637, originalHeig-586,154,219), "",STG7unloackstyle)){
			Application.LoadLevel (6);
				}
			
			GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-463, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1666, originalHeig-410,210,81),unLockedtexture);
				}
		else
		{
				if(GUI.Button(new Rect(originalWid-1637, originalHeig-586,154,219), "",STG7loackstyle)){
					
				}
			}
		GUI.enabled =true;
			if(stageenables>8){
				GUI.enabled=false;
			}
		if(stageenables==8){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
				Application.LoadLevel (1);
			}
			if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
				Application.LoadLevel (2);
			}
			if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
				Application.LoadLevel (3);
			}
			if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
				Application.LoadLevel (4);
			}
			if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6unloackstyle)){
				Application.LoadLevel (5);
			}
			if(GUI.Button(new Rect(originalWid-1637, originalHeig-586,154,219), "",STG7unloackstyle)){
				Application.LoadLevel (6);
			}
		// The stage 8 button is 226 units tall instead of the usual 219. Its locked placeholder
		// uses the same rect.
		if(GUI.Button(new Rect(originalWid-1380, originalHeig-586,154,226), "",STG8unloackstyle)){
			Application.LoadLevel (7);
				}
			
			GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-463, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1666, originalHeig-410,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1411, originalHeig-410,210,81),unLockedtexture);
				}
		else
		{
				if(GUI.Button(new Rect(originalWid-1380, originalHeig-586,154,226), "",STG8loackstyle)){
					
				}
			}
		GUI.enabled =true;
		// This last block uses >=, so any progress of 9 or more opens all nine stages. That
		// includes the values 10 to 15 that the chained screen unlocks with.
		if(stageenables>=9){
			if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
				Application.LoadLevel (1);
			}
			if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
				Application.LoadLevel (2);
			}
			if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
				Application.LoadLevel (3);
			}
			if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
				Application.LoadLevel (4);
			}
			if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6unloackstyle)){
				Application.LoadLevel (5);
			}
			if(GUI.Button(new Rect(originalWid-1637, originalHeig-586,154,219), "",STG7unloackstyle)){
				Application.LoadLevel (6);
			}
			if(GUI.Button(new Rect(originalWid-1380, originalHeig-586,154,226), "",STG8unloackstyle)){
				Application.LoadLevel (7);
			}
			if(GUI.Button(new Rect(originalWid-1117, originalHeig-586,154,219), "",STG9unloackstyle)){
				Application.LoadLevel (8);
			
			}
			
			GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-463, originalHeig-953,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1666, originalHeig-410,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1411, originalHeig-410,210,81),unLockedtexture);
			GUI.DrawTexture(new Rect (originalWid-1148, originalHeig-410,210,81),unLockedtexture);
				}
		else
		{
				if(GUI.Button(new Rect(originalWid-1117, originalHeig-586,154,219), "",STG9loackstyle)){
					
				}
			}
		GUI.enabled =true;
		// Returns to the main menu by clearing stageselection and the ads flag. "veh" keeps the
		// value the vehicle button saved.
		if(GUI.Button(new Rect(originalWid-2036, originalHeig-1501,178,141), "",BackButtonstyle)){
						stageselection=false;
						AdsControl.Instance.showoffergameplay=false;
			}
		}
		
		
		// Chained stage screen, driven by the same "stageenables" value. Slot 1 loads level 9, and
		// slot n loads level 8+n from progress 8+n up.
		if(stageselectionchained){
			GUI.DrawTexture(new Rect (0, 0,2063,1546),BGStagetexture2);
			GUI.DrawTexture(new Rect (124, 179,1801,1271),BGStagetexture);
			
			
			// Unlike stage 1 on the normal screen, slot 1 here loads a scene. It is live at any
			// progress, even 0.
			if(GUI.Button(new Rect(originalWid-1767, originalHeig-1127,154,219), "",STG1unloackstyle)){
				Application.LoadLevel (9);
			}
			GUI.DrawTexture(new Rect (originalWid-1796,originalHeig-953,210,81),unLockedtexture);
			// Same pattern as the normal screen: the block for progress draws live buttons,
			// and blocks below progress keep their placeholder disabled.
			if(stageenables>10){
				GUI.enabled=false;
			}
			// Example with stageenables at 12: blocks 10 and 11 draw disabled placeholders, and
			// block 12 draws live slots 2 to 4, which load scenes 10 to 12. Slots 5 to 7 stay as
			// enabled placeholders. At 9 or below, every slot except the first is a placeholder.
			if(stageenables==10){
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
					Application.LoadLevel (10);
				}
				GUI.DrawTexture(new Rect (originalWid-1535,originalHeig-953,210,81),unLockedtexture);
			}
			else{
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2loackstyle)){
					
				}
			}
			GUI.enabled =true;
			if(stageenables>11){
				GUI.enabled=false;
			}
			if(stageenables==11){
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
					Application.LoadLevel (10);
				}
				if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
					Application.LoadLevel (11);
				}
				GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
			}
			else{
				if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3loackstyle)){
					
				}
			}
			GUI.enabled =true;
			if(stageenables>12){
				GUI.enabled=false;
			}
			if(stageenables==12){
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
					Application.LoadLevel (10);
				}
				if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
					Application.LoadLevel (11);
				}
				if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
					Application.LoadLevel (12);
				}
				
				GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
			}
			else
			{
				if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4loackstyle)){
					
				}
			}
			GUI.enabled =true;
			if(stageenables>13){
				GUI.enabled=false;
			}
			if(stageenables==13){
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
					Application.LoadLevel (10);
				}
				if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
					Application.LoadLevel (11);
				}
				if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
					Application.LoadLevel (12);
				}
				if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
					Application.LoadLevel (13);
				}
				
				GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
			}
			else
			{
				if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5loackstyle)){
					
				}
			}
			GUI.enabled =true;
			if(stageenables>14){
				GUI.enabled=false;
			}
			if(stageenables==14){
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
					Application.LoadLevel (10);
				}
				if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
					Application.LoadLevel (11);
				}
				if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
					Application.LoadLevel (12);
				}
				if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
					Application.LoadLevel (13);
				}
				if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6unloackstyle)){
					Application.LoadLevel (14);
				}
				
				GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-463, originalHeig-953,210,81),unLockedtexture);
			}
			else
			{
				if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6loackstyle)){
					
				}
			}
			GUI.enabled =true;
			// The >= here makes any progress of 15 or more open all seven chained slots, the last
			// loading scene 15.
			if(stageenables>=15){
				if(GUI.Button(new Rect(originalWid-1503, originalHeig-1127,154,219), "",STG2unloackstyle)){
					Application.LoadLevel (10);
				}
				if(GUI.Button(new Rect(originalWid-1241, originalHeig-1127,154,219), "",STG3unloackstyle)){
					Application.LoadLevel (11);
				}
				if(GUI.Button(new Rect(originalWid-969, originalHeig-1127,154,219), "",STG4unloackstyle)){
					Application.LoadLevel (12);
				}
				if(GUI.Button(new Rect(originalWid-697, originalHeig-1127,154,219), "",STG5unloackstyle)){
					Application.LoadLevel (13);
				}
				if(GUI.Button(new Rect(originalWid-439, originalHeig-1127,154,219), "",STG6unloackstyle)){
					Application.LoadLevel (14);
				}
				if(GUI.Button(new Rect(originalWid-1637, originalHeig-586,154,219), "",STG7unloackstyle)){
					Application.LoadLevel (15);
				}
				
				GUI.DrawTexture(new Rect (originalWid-1534, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-1267, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-995, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-725, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-463, originalHeig-953,210,81),unLockedtexture);
				GUI.DrawTexture(new Rect (originalWid-1666, originalHeig-410,210,81),unLockedtexture);
			}
			else
			{
				if(GUI.Button(new Rect(originalWid-1637, originalHeig-586,154,219), "",STG7loackstyle)){
					
				}
			}

			GUI.enabled =true;
			// Returns to the main menu by clearing stageselection and the ads flag. "veh" keeps
			// the value the vehicle button saved.
			if(GUI.Button(new Rect(originalWid-2036, originalHeig-1501,178,141), "",BackButtonstyle)){
				stageselectionchained=false;
				AdsControl.Instance.showoffergameplay=false;
			}
		}
		// Nothing above returns early, so every pass reaches this line and restores the matrix
		// saved at the start.
		GUI.matrix = savedMatrix; 
	}

}
