/*
 * Scripted coroutines for a car-chase sequence (scenes 20–25) and the scene 31 schoolyard
 * hotspots, plus helpers that swap Ben's posed model in scenes 31 and 32. Each handler branches
 * first on the clicked hotspot's transform name and then on an action string such as "look", "use"
 * or "item". It yields on the coroutines returned by c.Says, c.ExtraPanel and c.Transit, so each
 * step finishes before the next begins. Chase state is read with c.GetValue: "DriveScene" picks
 * the branch, and "progress" is set to rising milestones (1860, 1870, 1900). Page3Texts routes
 * page-3 hotspots by parent name, and the pose helpers share the "OldCharPos" value across scenes
 * 31 and 32.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour 
{

//Scene 21
	//Player opens door of bak and the Kite Teen drives away
	IEnumerator CutsceneTeensDriveAway(GameObject hit)
	{
		// BeginCutscene and EndCutscene use the same name, and every step between them is yielded,
		// so EndCutscene runs only after the car's drive-off clip has ended. The hotspot's parent
		// object is passed to each SetDynamicObject call together with a child name.
		c.BeginCutscene("CutsceneTeensDriveAway");

		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Teen_21_Kite" , true, false);
		yield return new WaitForSeconds(0.5f);

		yield return StartCoroutine(c.Shouts ("#texts0_08680 Ey! Mach mal Platz!", "Teen", ""));	//Teen

		// Wrap mode is set to Once before Play so the clip stops at its end and isPlaying turns
		// false. The loop below yields one frame at a time until then, which holds the next shout
		// until the teen's animation is done.
		GameObject.Find("Char_Teen_21_Kite").animation.wrapMode = WrapMode.Once;
		GameObject.Find("Char_Teen_21_Kite").animation.Play("Scene21_TeenKite");
		while (GameObject.Find("Char_Teen_21_Kite").animation.isPlaying)
		{
			yield return null;
		}			

		// The EP_21a panel opened here stays up across the next three shouts and is closed only
		// after the two sound effects.
		yield return StartCoroutine(c.ExtraPanel("EP_21a", true));

		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Teen_21_Invisible" , true, false);
		
		yield return StartCoroutine(c.ShoutsLeft ("#texts0_08720 Her mit dem Drachen!", "Teen", ""));	//Teen
		
		// Char_Teen_21_Kite, switched on at the start of the cutscene, is switched off here, and
		// Invisible2 is switched on before the laugh.
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Teen_21_Kite" , false, false);
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Teen_21_Invisible2" , true, false);
		
		yield return StartCoroutine(c.Shouts("#texts0_08725 Hahaha!", "Teen", "laughs"));	//Kite Kid
		
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Teen_21_Idle" , false, false);
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Teen_21_Invisible" , true, false);
		
		yield return StartCoroutine(c.ShoutsLeft ("#texts0_08730 Na los! Worauf wartet ihr noch?", "Teen", ""));	//Teen
		
		// The two sound effects are spaced 0.8 seconds apart. The panel starts closing right after
		// the second one is started, without waiting for it to end.
		sound.PlaySFX(37);
		yield return new WaitForSeconds(0.8f);
		sound.PlaySFX(39);
		
		yield return StartCoroutine(c.ExtraPanel("EP_21a", false));


		// The car clip plays to completion before Obj_21_TeensCar is switched off, so the object
		// is not removed mid-animation.
		GameObject.Find("Obj_21_TeensCar").animation.wrapMode = WrapMode.Once;
		GameObject.Find("Obj_21_TeensCar").animation.Play("Scene21_TeensCarAway");
		while (GameObject.Find("Obj_21_TeensCar").animation.isPlaying)
		{
			yield return null;
		}

		c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_21_TeensCar" , false, false);
		c.EndCutscene("CutsceneTeensDriveAway");
	}	


//Scene 22
	//Car with kids drives away
	public IEnumerator Scene22Texts(GameObject hit, string action)
	{
		// Only "look" is handled on either hotspot. Any other action, or any other hotspot name,
		// ends the coroutine without yielding anything.
		if(hit.transform.name == "Hotspot_22_Teens")
		{
			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_08820 Diese drei Penner sind an allem Schuld!", "Ben", ""));		//Ben
			}
		}
		else if(hit.transform.name == "Hotspot_22_Kite")
		{
			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_08855 Dieser Drachen wird in den nächsten Minuten Schuld am Tod von Sarah sein.", "Ben", ""));		//Ben
			}
		}
	}

//Scene 23
	//Open door of the back
	public IEnumerator Scene23Texts(GameObject hit, string action)
	{
		// The only response here is a look line on the car hotspot; other actions and hotspots do
		// nothing.
		if(hit.transform.name == "Hotspot_23_Car")
		{
			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_08915 Diese verdammten Wixer wissen nicht, was für Idioten sie sind!", "Ben", "meaning the Teens"));	  //Ben
			}
		}
	}

//Scene 24
	//Car with kids drives forward 
	public IEnumerator Scene24Texts(GameObject hit, string action)
	{
		if(hit.transform.name == "Hotspot_24_Car")
		{
			// Char_Ben_24_Invisible is switched on for any action on the car, including actions
			// that produce no line, because this call comes before the action check.
			c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_24_Invisible" , true, false);
			
			if(action == "look")
			{
				yield return StartCoroutine(c.SaysLeft("#texts0_08975 Die sind völlig betrunken!", "Ben", ""));	//Ben

				yield return StartCoroutine(c.ShoutsLeft("#texts0_08980 Halt das Lenkrad fest, Mann!", "Ben", ""));	//Ben
			}
			else if(action == "use")
			{
				yield return StartCoroutine(c.ShoutsLeft("#texts0_09000 Hey! Stop!", "Ben", ""));	//Ben
			}
		}
	}

//Scene 25
	//Exit of adult park
	public IEnumerator Scene25Texts(GameObject hit, string action)
	{
		if(hit.transform.name == "Hotspot_25_Kite")
		{
			if(action == "look")
			{
				// Looking at the kite here transits to Scene24 instead of speaking a line.
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene24"), true));		//Car with kids drives forward
			}		
		}
	}

//Scene 20
	//Car crashes with Kite Kid
	public IEnumerator Scene20Texts(GameObject hit, string action)
	{
	//Look Left
		if(hit.transform.name == "HS_SW_Left")
		{
			// The three steering hotspots respond only to "use", and the branch then depends on
			// DriveScene being 22, 23 or 24; other values do nothing. Five of the nine steering
			// combinations end in the KiteAwayCrash cutscene. Only left in 22, forward in 23,
			// right in 23 and right in 24 lead elsewhere.
			if(action == "use")
			{
				if(c.GetValue("DriveScene") == 22)	//Car 22 drives left
				{
					yield return StartCoroutine(c.Says("#texts0_09130 Ich muss sie stoppen. Egal wie!", "Ben", ""));		//Ben
					// progress becomes 1860, and the Car_22_Kids clip on Scene22's CarKidsAnim is
					// stopped before the transit to Scene23.
					c.SetValue("progress", 1860);

					GameObject.Find("Scene22").transform.FindChild("CarKidsAnim").animation.Stop("Car_22_Kids" );
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene23"), true));			//Car 23 drives back
				}
				else if(c.GetValue("DriveScene") == 23)	//Car 23 drives back
				{
					// Ben's left swerve is played once and polled until it ends, and only then
					// does KiteAwayCrash start.
					GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.Play("Car_23_Ben_Left");
					while (GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.isPlaying)
					{
						yield return null;
					}		

					yield return StartCoroutine(StartCutscene("KiteAwayCrash"));
				}
				else if(c.GetValue("DriveScene") == 24)	//Car 24 drives forward
				{
					GameObject.Find("Scene24").transform.FindChild("CarKidsAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene24").transform.FindChild("CarKidsAnim").animation.Play("Car_24_KidsAwayFront");
					while (GameObject.Find("Scene24").transform.FindChild("CarKidsAnim").animation.isPlaying)
					{
						yield return null;
					}					

					yield return StartCoroutine(StartCutscene("KiteAwayCrash"));
				}			
			}
		}
	//Look Forward
		else if(hit.transform.name == "HS_Forward")
		{
			if(action == "use")
			{
				if(c.GetValue("DriveScene") == 22)	//Car 22 drives left
				{
					yield return new WaitForSeconds(0.5f);

					GameObject.Find("Scene22").transform.FindChild("CarKidsAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene22").transform.FindChild("CarKidsAnim").animation.Play("Car_22_DriveAwayFront");
					while (GameObject.Find("Scene22").transform.FindChild("CarKidsAnim").animation.isPlaying)
					{
						yield return null;
					}		

					yield return StartCoroutine(StartCutscene("KiteAwayCrash"));
				}			
				else if(c.GetValue("DriveScene") == 23)	//Car 23 drives back
				{
					// Order matters here: a line, a 0.5 s pause, a sound, then Ben's forward clip
					// polled to its end. After that, both the Ben and kids clips are stopped
					// before progress becomes 1870 and the view moves to Scene24.
					yield return StartCoroutine(c.Says("#texts0_09345 Wenn ihnen was passiert, kann ich es rückgängig machen.", "Ben", ""));		//Ben
					yield return new WaitForSeconds(0.5f);

					sound.PlaySFX(38);

					GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.Play("Car_23_Ben_Forward");
					while (GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.isPlaying)
					{
						yield return null;
					}		

					GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.Stop("Car_23_Ben_Forward" );
					GameObject.Find("Scene23").transform.FindChild("CarKidsAnim").animation.Stop("Car_23_Kids" );

					c.SetValue("progress", 1870);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene24"), true));		//Car 24 drives forward
				}
				else if(c.GetValue("DriveScene") == 24)	//Car 24 drives forward
				{
					yield return new WaitForSeconds(0.5f);


					// Both clips are started in the same frame, but the loop polls only
					// CarKidsAnim. The crash cutscene therefore begins when the kids' clip ends,
					// even if Ben's clip is still running.
					GameObject.Find("Scene24").transform.FindChild("CarKidsAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene24").transform.FindChild("CarKidsAnim").animation.Play("Car_24_KidsAwayBack");

					GameObject.Find("Scene24").transform.FindChild("CarBenAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene24").transform.FindChild("CarBenAnim").animation.Play("Car_24_Ben_Forward");

					while (GameObject.Find("Scene24").transform.FindChild("CarKidsAnim").animation.isPlaying)
					{
						yield return null;
					}		

					yield return StartCoroutine(StartCutscene("KiteAwayCrash"));
				}
			}			
		}
	//Look Right
		else if(hit.transform.name == "HS_SW_Right")
		{
			if(action == "use")
			{
				if(c.GetValue("DriveScene") == 22)	//Car 22 drives left
				{
					GameObject.Find("Scene22").transform.FindChild("CarKidsAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene22").transform.FindChild("CarKidsAnim").animation.Play("Car_22_DriveAwayRight");
					while (GameObject.Find("Scene22").transform.FindChild("CarKidsAnim").animation.isPlaying)
					{
						yield return null;
					}		

					yield return StartCoroutine(StartCutscene("KiteAwayCrash"));
				}			
				else if(c.GetValue("DriveScene") == 23)	//Car 23 drives back
				{
					GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.Play("Car_23_Ben_GetBack");
					while (GameObject.Find("Scene23").transform.FindChild("CarBenAnim").animation.isPlaying)
					{
						yield return null;
					}		

					// Steering right in scene 23 goes back to Scene22. Scene23 is deactivated only
					// after that transit coroutine has completed.
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene22"), true));		//Go back to car 22 which drives left

					c.DeactivateScene("Scene23");									//Car 23 is deactivated
				}
				else if(c.GetValue("DriveScene") == 24)	//Car 24 drives forward
				{
					// This is the only DriveScene 24 branch that leads to Scene25. It begins the
					// TheEnd cutscene and plays Ben's right swerve to its end. It then stops both
					// car clips before the crash panel, fade and transit.
					c.BeginCutscene("TheEnd");
					c.SetDynamicObject(GameObject.Find("Scene24"), "Char_Ben_24_Invisible" , true, false);
					yield return StartCoroutine(c.SaysLeft("#texts0_09615 Ich kann es rückgängig machen, klar? Also los!", "Ben", ""));	//Ben

					GameObject.Find("Scene24").transform.FindChild("CarBenAnim").animation.wrapMode = WrapMode.Once;
					GameObject.Find("Scene24").transform.FindChild("CarBenAnim").animation.Play("Car_24_Ben_Right");
					while (GameObject.Find("Scene24").transform.FindChild("CarBenAnim").animation.isPlaying)
					{
						yield return null;
					}	

					sound.PlaySFX(40);

					GameObject.Find("Scene24").transform.FindChild("CarBenAnim").animation.Stop("Car_24_Ben_Right" );
					GameObject.Find("Scene24").transform.FindChild("CarKidsAnim").animation.Stop("Car_24_Kids" );

					c.SetValue("KiteArrivesToCrash", 0);	//Kite will not be able to jump on the roof, when cutscene TheEnd comes up

					c.SetValue("progress", 1900);

					// MoveCameraTo is started without yield, so the camera move runs alongside the
					// music stop and the panel opening instead of before them.
					StartCoroutine(c.MoveCameraTo(3.05f, -1));

					sound.StopMusic(true);
					yield return StartCoroutine(c.ExtraPanel("EP_25a", true));				

					// The page-theme flag is cleared before the crash clip is played with
					// PlayOneShot on sound.audioSource. PlayOneShot does not replace the clip
					// already assigned to that source.
					sound.audioPlayPageTheme = false;
					sound.audioSource.PlayOneShot(sound.audioFinalCrash);	//Crash noise

					// After the crash sound come a 5 s wait, FadeToBlack with 3.0f, and an 8 s
					// wait. Only then is the panel closed and Scene25 entered, so there are at
					// least 13 s of explicit waits plus the fade.
					yield return new WaitForSeconds(5.0f);

					yield return StartCoroutine(c.FadeToBlack(true,3.0f));

					yield return new WaitForSeconds(8.0f);
					yield return StartCoroutine(c.ExtraPanel("EP_25a", false));

					yield return StartCoroutine(c.Transit(GameObject.Find("Scene25"), true));		//Change scene => Car hit the Kite Kid + Demolition
				}
			}			
		}
	//Signal
		else if(hit.transform.name == "HS_Signal")	
		{
			if(action == "use")
			{
				// The horn works whatever DriveScene holds. It plays the car-signal clip and a
				// shout and changes no value.
				sound.PlaySpecialSFX(sound.audioCarSignal);	

				yield return StartCoroutine(c.Shouts("#texts0_09780 Hey - Anhalten! Haltet an, verdammt nochmal!", "Ben", "shouts"));		//Ben			
			}		
		}
	}



//Pages 3
	public IEnumerator Page3Texts(GameObject hit, string action)
	{
		// Dispatch uses the hotspot's parent name, not its own. A hotspot under any other parent
		// returns at once, and each handler is yielded, so Page3Texts ends only when the chosen
		// handler does.
		if(hit.transform.parent.name == "Scene31")
		{
			yield return StartCoroutine(Scene31Texts(hit, action));
		}
		else if(hit.transform.parent.name == "Scene32")
		{
			yield return StartCoroutine(Scene32Texts(hit, action));
		}
		else if(hit.transform.parent.name == "Scene33")
		{
			yield return StartCoroutine(Scene33Texts(hit, action));
		}
		else if(hit.transform.parent.name == "Scene34")
		{
			yield return StartCoroutine(Scene34Texts(hit, action));
		}
	}
	/// <summary>
	/// How did Ben's animations are set
	/// </summary>
	/// <param name="scene">Scene.</param>
	/// <param name="newCharPos">New char position.</param>
	void SetBen_Scene31(GameObject scene, int newCharPos)
	{
		// On the roof, the requested position is forced to 3 and OldCharPos is set to 3 first, so
		// the comparison below always takes the refresh branch. Example: BenOnTheRoof 1 and a
		// caller passing 0 gives newCharPos 3 and OldCharPos 3. Char_Ben_31_Window is then
		// re-enabled with the fourth argument true, and the idle model is not shown.
		if(c.GetValue("BenOnTheRoof") == 1)
		{
			c.SetValue("OldCharPos" , 3);
			newCharPos = 3;
		}

		// A new position hides the old position's model, shows the new one, then records it.
		// Example: OldCharPos 0 and newCharPos 6 hide Char_Ben_31_Idle through the default case,
		// show Char_Ben_31_GymDoor, and store 6. Values outside 1–7 map to the idle model in every
		// switch.
		if (newCharPos != c.GetValue("OldCharPos"))
		{
			//Remove old char
			switch(c.GetValue("OldCharPos"))
			{
				case 1: c.SetDynamicObject(scene, "Char_Ben_31_Danny"	 , false, false); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_31_Running"	 , false, false); break;
				case 3: c.SetDynamicObject(scene, "Char_Ben_31_Window"	 , false, false); break;
				case 4: c.SetDynamicObject(scene, "Char_Ben_31_IdleDanny", false, false); break;
				case 5: c.SetDynamicObject(scene, "Char_Ben_31_Graffiti" , false, false); break;
				case 6: c.SetDynamicObject(scene, "Char_Ben_31_GymDoor"  , false, false); break;
				// Position 7 touches no model in any of the three switches, yet it is still stored
				// as OldCharPos. Moving away from 7 then shows the new model without hiding
				// anything.
				case 7: break;	//Keep the current animation

				default: c.SetDynamicObject(scene, "Char_Ben_31_Idle" 	 , false, false); break;
			}
		
			
			Debug.Log("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			
			//Add new char
			switch(newCharPos)
			{
				case 1: c.SetDynamicObject(scene, "Char_Ben_31_Danny"	 , true, false); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_31_Running"	 , true, false); break;
				case 3: c.SetDynamicObject(scene, "Char_Ben_31_Window"	 , true, false); break;
				case 4: c.SetDynamicObject(scene, "Char_Ben_31_IdleDanny", true, false); break;
				case 5: c.SetDynamicObject(scene, "Char_Ben_31_Graffiti" , true, false); break;
				case 6: c.SetDynamicObject(scene, "Char_Ben_31_GymDoor"  , true, false); break;
				case 7: break;	//Keep the current animation

				default: c.SetDynamicObject(scene, "Char_Ben_31_Idle" 	 , true, false); break;
			}
			
			c.SetValue("OldCharPos" , newCharPos);
		}
		else
		{
			//Refresh new char
			switch(newCharPos)
			{
				// Repeating the current position re-enables its model with the fourth argument
				// true, unlike every other SetDynamicObject call here, which passes false.
				case 1: c.SetDynamicObject(scene, "Char_Ben_31_Danny"	 , true, true); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_31_Running"	 , true, true); break;
				case 3: c.SetDynamicObject(scene, "Char_Ben_31_Window"	 , true, true); break;
				case 4: c.SetDynamicObject(scene, "Char_Ben_31_IdleDanny", true, true); break;
				case 5: c.SetDynamicObject(scene, "Char_Ben_31_Graffiti" , true, true); break;
				case 6: c.SetDynamicObject(scene, "Char_Ben_31_GymDoor"  , true, true); break;
				case 7: break;	//Keep the current animation

				default: c.SetDynamicObject(scene, "Char_Ben_31_Idle" 	 , true, true); break;
			}
		}
		
	}

	//At the inner schoolyard: center
	public IEnumerator Scene31Texts(GameObject hit, string action)
	{
	//School
		if(hit.transform.name == "Hotspot_31_School")
		{			
			// Most scene-31 hotspots reset the pose to 0, the idle model, before responding.
			// Window and the roof case of Colors use 3, Gym uses 6, and GymWall uses 5.
			SetBen_Scene31(hit.transform.parent.gameObject, 0);

			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_10155 Die Schule wird gerade renoviert.", "Ben", ""));			//Ben
				yield return StartCoroutine(c.Says("#texts0_10160 Vor ein paar Monaten wurden Spenden von Eltern dafür gesammelt.", "Ben", ""));			//Ben
			}
		}
	//Entrance
		else if(hit.transform.name == "Hotspot_31_Entrance")
		{
			SetBen_Scene31(hit.transform.parent.gameObject, 0);

			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_10200 Das ist der Haupteingang.", "Ben", ""));			//Ben
			}
			else if(action == "use")
			{
				if(c.GetValue("BenOnTheRoof") != 1)
				{
					// The first-visit line plays only while FirstTimeEnteringTheSchoolBuilding is
					// not 1. The flag is set right after it, so later entries go straight to the
					// door sound and the transit to Scene32.
					if(c.GetValue("FirstTimeEnteringTheSchoolBuilding") != 1)
					{			
						yield return StartCoroutine(c.Says("#texts0_10230 Hier war ich schon länger nicht.", "Ben", ""));			//Ben
						c.SetValue("FirstTimeEnteringTheSchoolBuilding", 1);
					}


					sound.PlaySFX(41);
					yield return new WaitForSeconds(0.5f);
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene32"), true));
				}
				else
				{
					// From the roof the entrance is refused; the window hotspot is the way into
					// Scene32 from there.
					yield return StartCoroutine(c.Says("#texts0_10235 Vom Dach aus unerreichbar.", "Ben", ""));			//Ben
				}			
			}
		}
	//Colors
		else if(hit.transform.name == "Hotspot_31_Colors")
		{			
			// The colors hotspot has two states keyed on BenOnTheRoof. From the ground it only
			// comments, and only from the roof does "use" take the paint.
			if(c.GetValue("BenOnTheRoof") != 1)
			{
				SetBen_Scene31(hit.transform.parent.gameObject, 0);

				if(action == "look")
				{
					yield return StartCoroutine(c.Says("#texts0_10290 Ich glaube, da stehen ein paar Farbeimer auf dem Dach.", "Ben", ""));			//Ben
				}
				else if(action == "use")
				{		
					yield return StartCoroutine(c.Says("#texts0_10310 Da komme ich nicht unbeobachtet hoch.", "Ben", ""));			//Ben
				}
			}
			else
			{
				SetBen_Scene31(hit.transform.parent.gameObject, 3);

				if(action == "look")
				{
					yield return StartCoroutine(c.Says("#texts0_25183 Hier steht Wandfarbe auf dem Dach. In sicherer Entfernung zu den Kindern.", "Ben", ""));			//Ben
				}
				else if(action == "use")
				{		
					yield return StartCoroutine(c.Says("#texts0_25185 Jetzt komme ich problemlos an den Farbeimer.", "Ben", ""));			//Ben

					// AddItem is started without yield, so the paint object is hidden and the
					// Colors hotspot disabled in the same frame, not after AddItem's coroutine
					// completes.
					StartCoroutine(c.AddItem(GameObject.Find("Hotspot_31_Colors"), "Colors", false));
		
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_31_Colors", false, false);
					c.SetHotspotState(hit.transform.parent.gameObject, "Colors", false);
				}			
			}		
		}
	//Window
		else if(hit.transform.name == "Hotspot_31_Window")
		{			
			SetBen_Scene31(hit.transform.parent.gameObject, 3);

			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_25188 Das Fenster führt in den ersten Stock der Grundschule.", "Ben", ""));			//Ben
			}
			else if(action == "use")
			{		
				// Using the window hides the window pose and clears BenOnTheRoof before the
				// transit. After this, later scene-31 handlers take their ground branches again.
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_31_Window" , false, false);
				c.SetValue("BenOnTheRoof", 0);
				c.inMinigame = false;

				yield return new WaitForSeconds(0.5f);
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene32"), true));	
			}			
		}
	//Street
		else if(hit.transform.name == "Hotspot_31_Street")
		{
			SetBen_Scene31(hit.transform.parent.gameObject, 0);

			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_10350 Da geht's direkt zur Kingston Road...", "Ben", ""));			//Ben
			}
			else if(action == "use")
			{		
				if(c.GetValue("BenOnTheRoof") != 1)
				{
					// Below progress 1200 the street only gives a line. From 1200 on it starts the
					// SchoolDannyGym dialog without yield, so this handler returns while the
					// dialog is still running.
					if(c.GetValue("progress") < 1200)
					{
						yield return StartCoroutine(c.Says("#texts0_10380 Ich muss erst Danny finden.", "Ben", ""));			//Ben
					}
					else
					{
						StartCoroutine(StartDialog("SchoolDannyGym"));	//Danny wants an abandoned Gym
					}
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_10235 Vom Dach aus unerreichbar.", "Ben", ""));			//Ben
				}
			}												
		}
	//BusSign
		else if(hit.transform.name == "Hotspot_31_BusSign")
		{
			SetBen_Scene31(hit.transform.parent.gameObject, 0);

			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_10455 Sieht so aus als ob die Bushaltestelle verlegt wurde.", "Ben", ""));			//Ben

				// The second bus-sign line is spoken only while whereIsDanny is below 5.
				if(c.GetValue("whereIsDanny") < 5)
				{
					yield return StartCoroutine(c.Says("#texts0_10460 Aber keine Ahnung wohin...", "Ben", ""));			//Ben
				}
			}
		}
	//Playground
		else if(hit.transform.name == "Hotspot_31_Playground")
		{
			SetBen_Scene31(hit.transform.parent.gameObject, 0);

			if(action == "look")
			{
				yield return StartCoroutine(c.Says("#texts0_10500 Für die Menge an Kindern, die hier zu Schule geht, ist das ziemlich dürftig.", "Ben", ""));			//Ben
				yield return StartCoroutine(c.Says("#texts0_10505 Vermutlich gibt es noch einen weiteren Spielplatz hinter dem Gebäude.", "Ben", ""));			//Ben
			}
		}
	//Gym
		else if(hit.transform.name == "Hotspot_31_Gym")
		{
			if(action == "look")
			{
				SetBen_Scene31(hit.transform.parent.gameObject, 6);

				yield return StartCoroutine(c.Says("#texts0_10545 Das hier ist die Turnhalle.", "Ben", ""));			//Ben

				// The sport hint appears only while whereIsDanny is below 4.
				if(c.GetValue("whereIsDanny") < 4)
				{
					yield return StartCoroutine(c.Says("#texts0_10550 Vielleicht ist Danny beim Sport?", "Ben", ""));			//Ben
				}
			}
			else if(action == "use")
			{		
				if(c.GetValue("BenOnTheRoof") != 1)
				{		
					// Gym "use" branches on whereIsDanny. Below 3, Ben refuses; exactly 4 opens
					// the door and transits to Scene34. A value of 3, or anything above 4, starts
					// the SchoolDannyGym dialog instead; for example, 5 leads to the dialog, not
					// to the gym.
					if(c.GetValue("whereIsDanny") < 3)
					{
						SetBen_Scene31(hit.transform.parent.gameObject, 0);
						yield return StartCoroutine(c.Says("#texts0_10580 Für Glück reicht die Zeit nicht. Ich muss wissen, wo Danny ist.", "Ben", ""));			//Ben
					}
					else if(c.GetValue("whereIsDanny") == 4)
					{
						SetBen_Scene31(hit.transform.parent.gameObject, 6);

						yield return new WaitForSeconds(0.5f);

						sound.PlaySFX(41);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_31_Door", true, false);

						yield return StartCoroutine(c.Transit(GameObject.Find("Scene34"), true));	//At the gym where Ben finds Danny
					}
					else
					{
						SetBen_Scene31(hit.transform.parent.gameObject, 6);

						StartCoroutine(StartDialog("SchoolDannyGym"));		//Danny wants an abandoned Gym
					}
				}
				else
				{
					SetBen_Scene31(hit.transform.parent.gameObject, 3);
					yield return StartCoroutine(c.Says("#texts0_10235 Vom Dach aus unerreichbar.", "Ben", ""));			//Ben			
				}
			}		
		}
	//GymWall
		else if(hit.transform.name == "Hotspot_31_GymWall")
		{
			// The pose is reset to 0 here, then the look branch sets it again. Once
			// GraffitiDemolition is 1, that second call repeats 0 and so takes SetBen_Scene31's
			// refresh branch.
			SetBen_Scene31(hit.transform.parent.gameObject, 0);

			if(action == "look")
			{
				if(c.GetValue("GraffitiDemolition") != 1)
				{
					SetBen_Scene31(hit.transform.parent.gameObject, 5);

					yield return StartCoroutine(c.Says("#texts0_10675 Die Wand der Turnhalle ist ziemlich langweilig.", "Ben", ""));			//Ben
				}
				else
				{
					SetBen_Scene31(hit.transform.parent.gameObject, 0);

					yield return StartCoroutine(c.Says("#texts0_10695 Das wollte ich schon immer mal machen.", "Ben", ""));			//Ben
				}
			}
			else if(action == "item")	//Paint the graffiti with the colors item
			{
				// Only the action is checked, not which item was used. From the ground this paints
				// the graffiti and sets GraffitiDemolition to 1, which changes the look line. It
				// also passes "Colors" to LooseItem, which is started without yield.
				if(c.GetValue("BenOnTheRoof") != 1)
				{
					SetBen_Scene31(hit.transform.parent.gameObject, 5);

					yield return StartCoroutine(c.Says("#texts0_10695 Das wollte ich schon immer mal machen.", "Ben", ""));			//Ben

					c.SetValue("GraffitiDemolition", 1);
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_31_Graffiti" , true, false);

					StartCoroutine(c.LooseItem(hit, "Colors", false));
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_10235 Vom Dach aus unerreichbar.", "Ben", ""));			//Ben
				}
			}
		}
	}


	/// <summary>
	/// This is the scene 32 counterpart of SetBen_Scene31, with positions 1–4, no roof override, no
	/// position 7 and no refresh branch. Calling it with the current position does nothing. Because
	/// OldCharPos is shared, a 6 left by scene 31 falls to the default case and hides
	/// Char_Ben_32_Idle on the first call.
	/// </summary>
	void SetBen_Scene32(GameObject scene, int newCharPos)
	{
		if (newCharPos != c.GetValue("OldCharPos"))
		{			
			//Remove old char
			switch(c.GetValue("OldCharPos"))
			{
				case 1: c.SetDynamicObject(scene, "Char_Ben_32_Phone", false, false); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_32_Plan"	 , false, false); break;
				case 3: c.SetDynamicObject(scene, "Char_Ben_32_Door2"	 , false, false); break;
				case 4: c.SetDynamicObject(scene, "Char_Ben_32_Window"	 , false, false); break;

				default: c.SetDynamicObject(scene, "Char_Ben_32_Idle" 	 , false, false); break;
			}
		
			
			Debug.Log("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			
			//Add new char
			switch(newCharPos)
			{
				case 1: c.SetDynamicObject(scene, "Char_Ben_32_Phone", true, false); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_32_Plan"	 , true, false); break;
				case 3: c.SetDynamicObject(scene, "Char_Ben_32_Door2"	 , true, false); break;
				case 4: c.SetDynamicObject(scene, "Char_Ben_32_Window"	 , true, false); break;

				default: c.SetDynamicObject(scene, "Char_Ben_32_Idle" 	 , true, false); break;
			}
			
			// The new position is stored even when it lies outside 1–4; in that case the idle
			// model is the one that was shown.
			c.SetValue("OldCharPos" , newCharPos);
		}		
	}
}
