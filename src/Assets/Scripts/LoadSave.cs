/*
 * Saves and loads game settings and one savegame as plain text files under Application.dataPath.
 * Settings are key=value lines, with volumes and bubble time stored as tenths rounded to integers.
 * WriteFile rotates up to three backups, then writes the current page, every value from Main's
 * value store and one state line per scene. ReadFile parses those lines back, and LoadGame wraps
 * it: it resets values, reinitialises scenes, calendar and items, turns to the saved page and
 * transits into the saved scene. Start must run first, because it fetches the shared Main and
 * PanelControl references.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public class LoadSave : MonoBehaviour
{
	/// <summary>
	/// Static, so every LoadSave instance shares the references that the most recent Start
	/// assigned.
	/// </summary>
	private static PanelControl	panel;
	private static Main	c;
	public Texts dataGame;
	public UILabel guiTextLabel;

	/// <summary>
	/// Set by ReadFile from a row such as "ActivePage4", which becomes "Page4".
	/// </summary>
	private string		targetPage;
	/// <summary>
	/// Page numbers parsed from names of the form "PageN" by dropping the first four characters,
	/// e.g. "Page4" gives 4.
	/// </summary>
	private int			thisPage;
	private int			loadPage;


	void Start()
	{
		c = Camera.main.GetComponent<Main>();
		panel = Camera.main.GetComponent<PanelControl>();
		guiTextLabel.enabled = false;
		if(!Directory.Exists(Application.dataPath+"/Savegames"))
		{
			Directory.CreateDirectory(Application.dataPath+"/Savegames");
		}
			
	}

	public void SaveSettings()
	{
		// using Application.dataPath 
		StreamWriter dataLine = new StreamWriter(Application.dataPath+"/config.txt");


		dataLine.WriteLine("Language="+c.usedLanguage);
		int dataInt;
		// Volumes are stored as rounded tenths: 0.74 gives (int)(7.4 + 0.5) = 7, and LoadSettings
		// divides by 10, so the volume comes back as 0.7.
		dataInt = (int)((c.sound.volumeMusic*10)+0.5f);
		dataLine.WriteLine("VolumeMusic="+dataInt);

		dataInt = (int)((c.sound.volumeEffects*10)+0.5f);
		dataLine.WriteLine("VolumeSFX="+dataInt);
		
		dataInt = (int)((c.sound.volumeAmbience*10)+0.5f);
		dataLine.WriteLine("VolumeAmbience="+dataInt);

		dataInt = (int)((c.bubble.bubbleTime*10)+0.5f);
		dataLine.WriteLine("BubbleTime="+dataInt);

		dataLine.WriteLine("PersistentRingMenu="+c.ringMenuPersistent);
		dataLine.Flush();
		dataLine.Close();
	}

	public void LoadSettings()
	{	
		if(File.Exists(Application.dataPath+"/config.txt"))
		{
		StreamReader dataLine = new StreamReader(Application.dataPath+"/config.txt");
		string dataSaveContent = dataLine.ReadToEnd();
		dataLine.Close();
					// Splitting on both '\r' and '\n' leaves empty entries between CRLF pairs;
					// they match no key and are skipped.
					string[] dataRows = dataSaveContent.Split("\r\n".ToCharArray());
						foreach(string dataSnippet in dataRows)
						{
						// Keys are found with Contains, and each Remove length equals the key's
						// length including '=', e.g. "VolumeSFX=7" minus 10 characters gives "7";
						// a malformed number makes int.Parse throw.
						if(dataSnippet.Contains("Language="))
							{
								Debug.Log("Reading Settings - Language: "+dataSnippet.Remove(0,9));
								c.usedLanguage=dataSnippet.Remove(0,9);
							}
						if(dataSnippet.Contains("VolumeMusic="))
							{
								Debug.Log("Reading Settings - VolumeMusic: "+dataSnippet.Remove(0,12));
								c.sound.volumeMusic=(int.Parse(dataSnippet.Remove(0,12))/10f);
							}				
							if(dataSnippet.Contains("VolumeSFX="))
							{
								Debug.Log("Reading Settings - VolumeSFX: "+dataSnippet.Remove(0,10));
								c.sound.volumeEffects=(int.Parse(dataSnippet.Remove(0,10))/10f);
							}					
							if(dataSnippet.Contains("VolumeAmbience="))
							{
								Debug.Log("Reading Settings - VolumeAmbience: "+dataSnippet.Remove(0,15));
								c.sound.volumeAmbience=(int.Parse(dataSnippet.Remove(0,15))/10f);
							}										
							if(dataSnippet.Contains("BubbleTime="))
							{
								Debug.Log("Reading Settings - BubbleTime: "+dataSnippet.Remove(0,11));
								c.bubble.bubbleTime=(int.Parse(dataSnippet.Remove(0,11))/10f);
								// A stored 9 or 10 reads as 0.9 or 1.0 and turns on infinite
								// bubble time.
								if(c.bubble.bubbleTime>=0.9f)
								{
									c.bubble.bubbleTimeInfinite=true;
								}else{
									c.bubble.bubbleTimeInfinite=false;
								}
							}	
							if(dataSnippet.Contains("PersistentRingMenu="))
							{
								Debug.Log("Reading Settings - PersistentRingMenu: "+dataSnippet.Remove(0,19));
								c.ringMenuPersistent=int.Parse(dataSnippet.Remove(0,19));
							}															
						}

		}else{
			// A missing file sets NewConfig to 1 and writes the current settings out as the new
			// file.
			Debug.LogWarning("Settings not found! Writing new file.");
			c.SetValue("NewConfig",1);
			SaveSettings();
		}

	}


	
	public IEnumerator WriteFile()
	{
		// Oldest first: Backup1 goes to Backup2, then Backup0 to Backup1, then the current save to
		// Backup0, each overwriting, so every copy is shifted before it is replaced.
		if(File.Exists(Application.dataPath+"/Savegames/Reperfection.sav"))
		{

			if(File.Exists(Application.dataPath+"/Savegames/Backup0.sav"))
			{
				if(File.Exists(Application.dataPath+"/Savegames/Backup1.sav"))
				{
					File.Copy(Application.dataPath+"/Savegames/Backup1.sav", Application.dataPath+"/Savegames/Backup2.sav",true);
				}
				File.Copy(Application.dataPath+"/Savegames/Backup0.sav", Application.dataPath+"/Savegames/Backup1.sav",true);

			}
			File.Copy(Application.dataPath+"/Savegames/Reperfection.sav", Application.dataPath+"/Savegames/Backup0.sav",true);
		}
		
		StreamWriter dataLine = new StreamWriter(Application.dataPath+"/Savegames/Reperfection.sav");
		
				// Produces a row such as "ActivePage4", which ReadFile recognises by "ActivePage".
				dataLine.WriteLine("Active"+panel.currentPage);
				
										// valueNameArray and valueContentArray are read as
										// parallel lists; each index becomes one "name=value" row.
										for(int i=0; i<c.valueNameArray.Count; i++)
										{
											dataLine.WriteLine(c.valueNameArray[i]+"="+c.valueContentArray[i]);
										}
									
				// Each scene gets one tag: SCinv when hidden, SCvis when visible but not
				// activated, SCact when activated.
				foreach(GameObject sceneOverlay in panel.scenes)
				{
						Scene dataScene = sceneOverlay.GetComponent<Scene>();
						if(dataScene.visible)
						{
							if(!dataScene.activated)
							{
								dataLine.WriteLine(sceneOverlay.name+" SCvis");
							}else{
								dataLine.WriteLine(sceneOverlay.name+" SCact");
							}
						}else{
							dataLine.WriteLine(sceneOverlay.name+" SCinv");
						}
				
				}
		dataLine.Flush();
		dataLine.Close();
		
		// After a short delay, a localised message chosen by whether the save file exists is shown
		// for two seconds.
		yield return new WaitForSeconds(0.1f);
			if(File.Exists(Application.dataPath+"/Savegames/Reperfection.sav"))
			{
				
				guiTextLabel.text=Localization.instance.Get("gui_00220");
				guiTextLabel.enabled =true;
			
			}else{
				
				guiTextLabel.text=Localization.instance.Get("gui_00225");
				guiTextLabel.enabled =true;
			}

			yield return new WaitForSeconds(2);
			
			guiTextLabel.enabled=false;
	}

	public IEnumerator ReadFile()
	{
		// StreamReader throws if the file is missing; LoadGame checks that it exists before
		// starting this.
		StreamReader dataLine = new StreamReader(Application.dataPath+"/Savegames/Reperfection.sav");
		string dataSaveContent = dataLine.ReadToEnd();
		dataLine.Close();
		
		// The save alone names the current scene; one saved on the map names none.
		panel.currentScene=null;
					// Rows are tested in order: any row containing "Scene" is a scene row, even a
					// value row whose name contains it; then "ActivePage"; then "=". A trailing
					// '\r' from CRLF files is tolerated, since int.Parse accepts trailing
					// whitespace.
					string[] dataRows = dataSaveContent.Split("\n"[0]);
						foreach(string dataSnippet in dataRows)
						{
						
							if(dataSnippet.Contains("Scene"))
							{
									if(dataSnippet.Contains("SCvis")||dataSnippet.Contains("SCact"))
									{
										// Remove(7) keeps the first seven characters, e.g.
										// "Scene53 SCact" gives "Scene53", so only seven-character
										// scene names match.
										string dataScene=dataSnippet.Remove(7);
										Debug.Log(dataScene);
											foreach(GameObject sceneOverlay in panel.scenes)
											{
												if(sceneOverlay.name==dataScene)
												{
													Scene scene = sceneOverlay.GetComponent<Scene>();
													scene.visible=true;
													if(dataSnippet.Contains("SCact")){
															scene.activated=true;
															// An activated scene becomes currentScene; if
															// several rows say SCact, the last one read wins.
															panel.currentScene=sceneOverlay;
													}else{
														scene.activated=false;
													}
												}
											}
									}else{
									
									 // This covers SCinv rows: the scene is hidden, and its
									 // activated flag is left unchanged.
									 string dataScene=dataSnippet.Remove(7);
											foreach(GameObject sceneOverlay in panel.scenes)
											{
												if(sceneOverlay.name==dataScene)
												{
													Scene scene = sceneOverlay.GetComponent<Scene>();
													scene.visible=false;
												}
											}
										}		
						}else if(dataSnippet.Contains("ActivePage"))
						{
							targetPage=dataSnippet.Remove(0,6);
						}else if(dataSnippet.Contains("="))
						{
							// Only the first two parts of the split are used, and a non-integer
							// value makes int.Parse throw.
							string[] valueComplete = dataSnippet.Split('=');
							c.SetValue(valueComplete[0],int.Parse(valueComplete[1]));
						}else
						{
							Debug.LogWarning("Data Snippet '"+dataSnippet+"' not loaded.");
						}
						}
		
		Debug.Log("Progress: "+c.GetValue("progress"));
		Debug.Log("Is dead: "+c.GetValue("IsDead"));
		yield return new WaitForSeconds(0.1f);
		
	}
				
	public IEnumerator LoadGame()
	{
		if(File.Exists(Application.dataPath+"/Savegames/Reperfection.sav"))
		{
		
			guiTextLabel.text=Localization.instance.Get("gui_00210");
			guiTextLabel.enabled =true;
			Debug.Log("--- LOADING SAVEGAME ---");

			// Mouse input stays disabled until the transit into the saved scene has finished.
			c.mouseDisabled=true;
			c.inMinigame=false;

			// Starting from the cover, Page0 is used, so the page number below can still be
			// parsed.
			if(panel.currentPage=="Cover")
			{
				panel.currentPage="Page0";
			}
			CameraControl camControl =Camera.main.GetComponent<CameraControl>();
			yield return StartCoroutine(camControl.ZoomToComic(true));
			
			// Every value is zeroed before reading, so a value absent from the file ends as 0
			// instead of keeping its in-game state.
			for(int i=0;i<c.valueContentArray.Count;i++)
			{
			c.valueContentArray[i]=0;
			}

			yield return StartCoroutine(ReadFile());
			thisPage=int.Parse(panel.currentPage.Remove(0,4));
			loadPage=int.Parse(targetPage.Remove(0,4));

			// All pages are active while scenes, calendar entries and items are reinitialised, and
			// all are deactivated afterwards.
			foreach(GameObject comicPage in panel.page)
			{
				comicPage.SetActiveRecursively(true);
			}

			yield return StartCoroutine(panel.InitiateScenes());
				
			c.guiControl.UpdateCalendarEntries();
			c.itemScript.LoadItems();

			foreach(GameObject comicPage in panel.page)
			{
				comicPage.SetActiveRecursively(false);
			}
			// Reactivates the spread around thisPage: even page 4 shows pages 4 and 5 (the next
			// page only when 4 is below lastPage), and odd page 5 shows pages 4 and 5; lastPage is
			// then deactivated either way.
			if(thisPage%2!=1)
			{
				panel.page[thisPage].SetActiveRecursively(true);
				if(thisPage<panel.lastPage)
				{
					panel.page[thisPage+1].SetActiveRecursively(true);
				}
			}else{
				if(thisPage>0)
				{
					panel.page[thisPage-1].SetActiveRecursively(true);
				}
				panel.page[thisPage].SetActiveRecursively(true);
			}
			panel.page[panel.lastPage].SetActiveRecursively(false);
			
		
			// The page is turned only when the saved page differs from the current one.
			if(loadPage!=thisPage)
			{
			yield return StartCoroutine(c.LoadPage(thisPage,loadPage));
			}
			c.SetValue("ItIsSpecialHotspotTime",0);
			// The zoom-out starts without waiting and runs alongside the transit below.
			StartCoroutine(camControl.ZoomToComic(false));
			
			// A set SittingInSomeonesCar flag is cleared and sends the player to Scene53 instead
			// of the saved scene; if neither applies, no transit happens.
			if(c.GetValue("SittingInSomeonesCar")==1)
				{
					c.SetValue("SittingInSomeonesCar",0);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene53"),true));
				}else if(panel.currentScene!=null){
				yield return StartCoroutine(c.Transit(panel.currentScene,true));
			}
			c.mouseDisabled=false;
	
			
			yield return StartCoroutine(ShowLoadText());
			
		}else{
			Debug.Log("--- NO SAVEGAME FOUND ---");
			yield return new WaitForSeconds(0.1f);
		}
	}

		private IEnumerator ShowLoadText()
	{
		guiTextLabel.text=Localization.instance.Get("gui_00215");
		guiTextLabel.enabled =true;
		yield return new WaitForSeconds(2);


		guiTextLabel.enabled=false;
	}
}
