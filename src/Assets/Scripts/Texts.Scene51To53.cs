/*
 * Routes clicks on page-five scenes to coroutines that play spoken lines, set named story values,
 * change the inventory and move between scenes and pages. Page5Texts picks a handler by the name
 * of the clicked object's parent. Each handler then branches on the hotspot's own name and on the
 * action string, "look" or "use". The handlers share state only through named integer values such
 * as IsDead, progress and OldCharPos, so whether a SetValue call comes before or after a yielded
 * line decides what later clicks see. Each time-travel branch runs in a fixed order: start a
 * cutscene, run the effect, reset values and calendar entries, drop items, then transit.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour 
{
	
	/// <summary>
	/// hit must have a parent transform, because its name is read before any branch. A parent whose
	/// name matches none of the five scenes falls through, and the coroutine ends without doing
	/// anything. The chosen handler runs under yield return, so a caller waiting on this coroutine
	/// waits until the whole response has finished, including any cutscene and transit.
	/// </summary>
	public IEnumerator Page5Texts(GameObject hit, string action)			
	{
		if(hit.transform.parent.name=="Scene51")								// immer: wenn Ben auf Scene 51 klickt
		{
			yield return StartCoroutine(Scene51Texts(hit, action) );
		}
		else if(hit.transform.parent.name=="Scene52")								// immer: wenn Ben auf Scene 52 klickt
		{
			yield return StartCoroutine(Scene52Texts(hit, action) );
		}
		else if(hit.transform.parent.name=="Scene53")								// immer: wenn Ben auf Scene 53 klickt
		{
			yield return StartCoroutine(Scene53Texts(hit, action) );
		}
		else if(hit.transform.parent.name=="Scene54")								// immer: wenn Ben auf Scene 54 klickt
		{
			yield return StartCoroutine(Scene54Texts(hit, action) );
		}
		else if(hit.transform.parent.name=="Scene55")								// immer: wenn Ben auf Scene 55 klickt
		{
			yield return StartCoroutine(Scene55Texts(hit, action) );
		}
	}
	
	
//*************************** Page 5 *******************************	
	
	public IEnumerator Scene51Texts(GameObject hit, string action)			
	{
		// This runs on every click in the scene, before the hotspot name is checked, so the object
		// is shown even when no branch below matches.
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_51_Invisible", true, false);						// Startbild = hier versteckt, dann sollte Ben nicht plötzlich in der Luft stehen, wenn nicht der Standardchar im Bild ist.

		// Blick auf Autowrack - Frau steckt im Sitz fest
		if(hit.transform.name=="Hotspot_51_CarSarah")
		{
			if(action=="look")
			{
				// Only an IsDead value of exactly 1 selects the line for the state in which the
				// crash has a victim; any other value gives the line about not knowing the car.
				if(c.GetValue("IsDead")==1)
				{
					yield return StartCoroutine( c.Says("#texts0_18170 Verdammt. Sarah ist da drin."	, "Ben", "concerned") );
				}
				else
				{
					yield return StartCoroutine( c.Says("#texts0_18190 Dieses Auto kenne ich nicht."	, "Ben", "") );
				}
				
			}
			else if(action=="use")
			{
				// Both branches make the same transit to Scene52, so IsDead does not change the
				// result of using the car.
				if(c.GetValue("IsDead")==1)
				{
					yield return StartCoroutine( c.Transit( GameObject.Find("Scene52"), true ) );
				}
				else
				{
					yield return StartCoroutine( c.Transit( GameObject.Find("Scene52"), true ) );
				}
			}
		}
		// Verlassen
		if(hit.transform.name=="Hotspot_51_Exit")
		{
			// This call runs for both look and use on the exit, before the action is checked.
			SetBen_Scene54(hit.transform.parent.gameObject, 0);
			if(action=="use")
			{
				yield return StartCoroutine( c.Transit( GameObject.Find("Scene53"), true ) );
			}
		}
	}
	
	public IEnumerator Scene52Texts(GameObject hit, string action)			
	{
		c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_52_Invisible", true, false);						// Startbild = hier versteckt, dann sollte Ben nicht plötzlich in der Luft stehen, wenn nicht der Standardchar im Bild ist.


// Hotspot Sarah im Auto (tot)

		if(hit.transform.name=="Hotspot_52_SarahEyes")
		{
			if(action=="look")
			{
				if(c.GetValue("IsDead")==1)
				{
					// A value of 0 or 1 plays the first line and then stores 2, so every later
					// look plays the second line. The value is raised only after the first line
					// has finished.
					if(c.GetValue("LookAtSarahsCorpseInCar") <= 1)
					{	
						yield return StartCoroutine(c.Says("#texts0_18335 Das darf einfach nicht passieren.", "Ben", "" ));
						c.SetValue("LookAtSarahsCorpseInCar", 2);
					}
					else
					{
						yield return StartCoroutine(c.Says("#texts0_18360 Wieder ist sie tot...", "Ben", "surrendered, sad" ));
					}
				}
			}
			else if(action=="use")
			{
                // Use here does not check IsDead; progress alone chooses the path. Below 1850 it
                // runs the time travel, and at 1850 or above it starts the FromCrashToKiteFestival
                // dialog instead. Inside the time-travel path, progress 1700 to 1849 speaks the
                // second line and also sets SarahAtHome and houseSarahPlan. Example: progress 1750
                // speaks the second line and sets both values, while progress 1200 speaks only the
                // first line.
                if (c.GetValue("progress") < 1850)
                {
                    if (c.GetValue("progress") < 1700)
                    {
                        yield return StartCoroutine(c.Says("#texts0_18400 Ihre Augen...", "Ben" ));
                    }
                    else
                    {
                        yield return StartCoroutine(c.Says("#texts0_18420 Sarah... Gib mir etwas mehr Zeit...", "Ben" ));
                        c.SetValue("SarahAtHome", 1);
                        c.SetValue("houseSarahPlan", 1);
                    }
                    // timetravel bis zur Zeit des Anrufs. Sarah ist tot.
                    c.BeginCutscene("TimeTravel_Sarah");
                    // The hotspot's parent must carry a Scene component, because its
                    // spotTimeTravel is read straight from the result of GetComponent.
                    yield return StartCoroutine(c.TimeTravelEffect(true, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
                    // These values are set after the effect, so the reset to the earlier state
                    // happens behind it. SarahAtHome is set here on both progress paths, whether
                    // or not it was already set above.
                    c.SetValue("HouseTVOn", 1);
                    c.SetValue("SarahAtHome", 1);
                    c.SetValue("IsDead", 0);

                    // besuche Kalender Einträge löschen

                    c.EraseCalendarEntry(2, true);
                    c.EraseCalendarEntry(3, true);
                    c.EraseCalendarEntry(4, true);
                    c.EraseCalendarEntry(5, true);
                    c.SetValue("playedCutscene41a", 0);

                    c.SetValue("BenArrivesWithHisBike", 0);

                    c.SetValue("progTV", 0);
                    // Items removen
                    if (c.HasItem("Ironbar"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Ironbar", true));
                        c.SetValue("TookIronbar", 0);
                    }
                    if (c.HasItem("Screwdriver"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Screwdriver", true));
                    }
                    if (c.HasItem("Hammer"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Hammer", true));
                    }
                    if (c.HasItem("Lunch"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Lunch", true));
                    }
                    if (c.HasItem("Colors"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Colors", true));
                    }
                    if (c.HasItem("Belt"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Belt", true));
                    }
                    if (c.HasItem("Pencil"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Pencil", true));
                    }
                    if (c.HasItem("Bonesaw"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Bonesaw", true));
                    }
                    if (c.HasItem("Broom"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Broom", true));
                    }
                    if (c.HasItem("Lotion"))
                    {
                        StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Lotion", true));
                    }

                    // The page being left is the one holding this scene, reached through the
                    // hotspot's grandparent, so hit needs two levels of parents. Scene41 is
                    // entered only after the page switch and a one-second wait.
                    yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name, "Page4"));

                    // Cutscene 41a
                    yield return new WaitForSeconds(1.0f);
                    yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));

                }
                else
                {
                    // The dialog is started without yield, so this coroutine ends at once while
                    // the dialog keeps running.
                    StartCoroutine(StartDialog("FromCrashToKiteFestival"));
                }
			}
		}
		else if(hit.transform.name=="Hotspot_52_GloveBox")
		{
			if(action=="look")
			{
				yield return StartCoroutine( c.Says("#texts0_18505 Das Handschuhfach.", "Ben" ));
			}
			else if(action=="use")
			{
				// The sound plays on every use, before the open state is checked.
				sound.PlaySFX(53);
				// The first use opens the box: GloveBoxOpen becomes 1, the open-box object is
				// shown, and the hotspot's manipulations are switched from use to pickup. After
				// that, a use gives the screwdriver if it is not held, or speaks a line if it
				// already is.
				if(c.GetValue("GloveBoxOpen")!=1)
				{
					c.SetValue("GloveBoxOpen", 1);
					c.SetDynamicObject( hit.transform.parent.gameObject, "Obj_52_GloveBox", true, false);
					if(c.GetValue("IsDead")==1)
					{
						yield return StartCoroutine( c.Says("#texts0_18550 Mein Schraubendreher liegt noch hier drin.", "Ben" ) );
					}
					c.ChangeManipulation(hit, "use", false); 
					c.ChangeManipulation(hit, "pickup", true);
				}
				else if(!c.HasItem("Screwdriver"))
				{
					if(c.GetValue("IsDead")==1)
					{
						yield return StartCoroutine( c.Says("#texts0_18590 Sarah... ich arbeite daran, dich und Danny zu retten.", "Ben", "to himself" ) );
					}
					// The pickup sound plays before AddItem, and the line above plays only when
					// IsDead is 1.
					sound.PlaySFX(32);
					yield return StartCoroutine( c.AddItem(hit, "Screwdriver", false) );
				}
				else
				{
					yield return StartCoroutine( c.Says("#texts0_18615 Ich hab den Schraubendreher schon." , "Ben" ) );
				}
			}
		}
		else if(hit.transform.name=="Hotspot_52_Phone")
		{
			if(action=="look")
			{
				yield return StartCoroutine( c.Says("#texts0_18660 Sarahs Handy hat immer noch keinen Empfang.", "Ben" ) );
			}
		}
		
	}
	
	/// <summary>
	/// Keeps one Ben pose in Scene53 by hiding the object for the pose stored in OldCharPos and
	/// then showing the object for newCharPos. Positions map as follows: 1 is Arrival, 2 is Down, 3
	/// has no object at all, and any other value is Idle. Nothing happens when newCharPos equals
	/// the stored value. Example: with 0 stored, a call with 2 hides Idle, shows Down and stores 2;
	/// a later call with 0 hides Down and shows Idle again. OldCharPos is this method's only record
	/// of which pose is shown.
	/// </summary>
	private void SetBen_Scene53(GameObject scene, int newCharPos)
	{
		if (newCharPos != c.GetValue("OldCharPos"))
		{
			switch (c.GetValue("OldCharPos"))
			{
				case 1: c.SetDynamicObject(scene, "Char_Ben_53_Arrival", false, false); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_53_Down", false, false); break;
				case 3: break;
				default: c.SetDynamicObject(scene, "Char_Ben_53_Idle", false, false); break;

			}
			// The log is written before the stored value changes, so it shows both the old and the
			// new position.
			Debug.Log("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			switch (newCharPos)
			{
				case 1: c.SetDynamicObject(scene, "Char_Ben_53_Arrival", true, false); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_53_Down", true, false); break;
				case 3: break;
				default: c.SetDynamicObject(scene, "Char_Ben_53_Idle", true, false); break;

			}
			// The value is stored last, after both objects have been switched.
			c.SetValue("OldCharPos", newCharPos);
		}
	}
	
	
	// Page 5 Scene 3
	
	public IEnumerator Scene53Texts(GameObject hit, string action)			
	{
			  
		// Schulbus umgekippt
		if(hit.transform.name=="Hotspot_53_SchoolBus")
		{
			// Every hotspot in this scene except NoChance and the two EP hotspots resets the pose
			// to 0 before acting. So the first click after the trucker branch leaves Ben down at
			// pose 2 stands him up again.
			SetBen_Scene53(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				// When IsDead is 1, looks alternate between two lines. The first line sets
				// LookAtBusWithoutDanny to 1, and the second sets it back to 0, so a third look
				// plays the first line again.
				if (c.GetValue("IsDead") == 1)
				{
					if (c.GetValue("LookAtBusWithoutDanny") != 1)
					{
						yield return StartCoroutine(c.Says("#texts0_18905 Oh nein, den Schulbus hat es auch erwischt.", "Ben", "shocked"));
						c.SetValue("LookAtBusWithoutDanny", 1);
					}
					else
					{
						yield return StartCoroutine(c.Says("#texts0_18970 Der Schulbus. Ohne Danny.", "Ben")); c.SetValue("LookAtBusWithoutDanny", 0);
					}
				}
				else
				{
					yield return StartCoroutine(c.Says("#texts0_18930 Nein. Nicht Danny. Bitte nicht.", "Ben", "shocked"));
				}
				
			}
			else if(action=="use")
			{
                // Below progress 1850, an IsDead value of 1 only speaks a line. Any other value
                // runs the bus time travel, and the ambient sound is stopped before the effect
                // starts.
                if (c.GetValue("progress") < 1850)
                {
                    if (c.GetValue("IsDead") == 1)
                    {
                        yield return StartCoroutine(c.Says("#texts0_18970 Der Schulbus. Ohne Danny.", "Ben"));
                    }
                    else
                    {
                        c.BeginCutscene("TimeTravel_Danny2");
                        yield return StartCoroutine(c.Says("#texts0_18995 Ich will da nicht reinschauen, aber ich tue es trotzdem. Für Danny.", "Ben"));
                        sound.StopAmbient(hit.transform.parent.gameObject);
                        yield return StartCoroutine(c.TimeTravelEffect(true, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
                        // The reset here is narrower than Sarah's in Scene52Texts. Only IsDead,
                        // calendar entries 4 and 5, CoffinOpened, GraffitiDemolition and progTV
                        // are reset, and only four items are dropped.
                        c.SetValue("IsDead", 0);
                        c.EraseCalendarEntry(4, true);
                        c.EraseCalendarEntry(5, true);

                        c.SetValue("CoffinOpened", 0);
                        c.SetValue("GraffitiDemolition", 0);
                        c.SetValue("progTV", 0);
                        // Items removen
                        if (c.HasItem("Ironbar"))
                        {
                            StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Ironbar", true));
                            c.SetValue("TookIronbar", 0);
                        }
                        if (c.HasItem("Screwdriver"))
                        {
                            StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Screwdriver", true));
                        }
                        if (c.HasItem("Lunch"))
                        {
                            StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Lunch", true));
                        }
                        if (c.HasItem("Colors"))
                        {
                            StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Colors", true));
                        }

                        // Scene34 is deactivated only after the switch to Page3 has finished, and
                        // Scene31 is entered after that.
                        yield return StartCoroutine(c.TransitPage(hit.transform.parent.parent.name, "Page3"));
                        c.DeactivateScene("Scene34");

                        yield return StartCoroutine(c.Transit(GameObject.Find("Scene31"), true));
                    }
                }
                else
                {
                    StartCoroutine(StartDialog("FromCrashToKiteFestival"));
                }
			}
		}
	
		// Auto von Sarah im Busfelsen
		else if(hit.transform.name=="Hotspot_53_CarSarah")
		{
			SetBen_Scene53(hit.transform.parent.gameObject, 0);
			if(action=="look")
			{
				if(c.GetValue("IsDead")==1)
				{
					yield return StartCoroutine( c.Says("#texts0_19060 Das ist unser Auto...", "Ben") );
				}
				else
				{
					yield return StartCoroutine( c.Says("#texts0_19080 Da ist jemand direkt in den Bus gerast.", "Ben") );
				}
			}
			else if(action=="use")
			{
				// Using the car goes back to Scene51 whatever IsDead holds; only the look line
				// depends on it.
				yield return StartCoroutine( c.Transit( GameObject.Find("Scene51"), true ) );
			}
		}
		// Transporter Kim - blau
		else if(hit.transform.name=="Hotspot_53_Hearse")
		{
			SetBen_Scene53(hit.transform.parent.gameObject, 0);
			if(action=="look")
			{
				// progress 1700 or more switches the look line to the one about the transporter's
				// earlier place.
				if(c.GetValue("progress") < 1700)
			    {
					yield return StartCoroutine( c.Says("#texts0_19195 Ein Transporter der Gerichtsmedizin.", "Ben") );
				}
				else
				{
				    yield return StartCoroutine( c.Says("#texts0_19215 An dieser Stelle war der Transporter mit Kims Leiche...", "Ben") );
				}
			}
			else if(action=="use")
		    {
				// The three lines play at progress 1700 or above and only while
				// MentionTheFadedCoroner is not yet 1. Every use, with or without them, then goes
				// on to Scene54.
				if(c.GetValue("progress") >= 1700 && c.GetValue("MentionTheFadedCoroner") != 1)
				{
					yield return StartCoroutine( c.Says("#texts0_19260 Der Transporter ist verschwunden.", "Ben") );
				    yield return StartCoroutine( c.Says("#texts0_19265 Oder besser gesagt ist er hier niemals entlang gefahren.", "Ben") );
					yield return StartCoroutine( c.Says("#texts0_19270 So oder so - wenigstens ist Kim gerettet.", "Ben") );
				    c.SetValue("MentionTheFadedCoroner",1);			// damit es nur 1x passiert
				}
				yield return StartCoroutine( c.Transit( GameObject.Find("Scene54"), true ) );
			}
		}
		// Offene Tür - No Chance
		else if(hit.transform.name=="Hotspot_53_NoChance")
		{
			if (action == "look")
			{
				SetBen_Scene53(hit.transform.parent.gameObject, 0);
				yield return StartCoroutine(c.Says("#texts0_19330 Das Auto sieht übel zugerichtet aus.", "Ben"));

			}
			else if (action == "use")
			{
				c.BeginCutscene("NoChance");

				// Pose 3 has no object in SetBen_Scene53, so Ben is hidden during the half-second
				// pause and the first line. Pose 0 then shows him idle for the second line. The
				// cutscene is ended only after both lines.
				SetBen_Scene53(hit.transform.parent.gameObject, 3);
				yield return new WaitForSeconds(0.5f);
				yield return StartCoroutine(c.Says("#texts0_19355 Oh Gott... mir wird schlecht.", "Ben"));
				SetBen_Scene53(hit.transform.parent.gameObject, 0);
				yield return StartCoroutine(c.Says("#texts0_19365 Ich kann dort niemandem in die Augen sehen... Trotz Leiche.", "Ben"));

				c.EndCutscene("NoChance");
			}
			
		}
			
		// Granny
		else if(hit.transform.name=="Hotspot_53_CarOldWoman")
		{
			SetBen_Scene53(hit.transform.parent.gameObject, 0);
			if(action=="look")
			{
				yield return StartCoroutine( c.Says("#texts0_19405 Da sitzt eine alte Frau drin. Sie lebt nicht mehr.", "Ben"));
			}
			else if(action=="use")
			{
				c.BeginCutscene("SittingInGrannyCar");
                // The question is asked only if the truck has not been tried and progress is below
                // 1700. TT_Granny is set right after, so a later truck use skips its matching
                // question.
                if (c.GetValue("TT_Truck") != 1 && c.GetValue("progress") < 1700)
                {
                    yield return StartCoroutine(
                        c.Says("#texts0_19410 Ich kenne sie nicht. Ob ich auch in der Zeit zurück springen kann, wenn ich ihr in die Augen sehe?", "Ben"));
                }
				c.SetValue("TT_Granny", 1);
				c.SetValue("SittingInGrannyCar",1);
				// The ambient sound stops before the effect, and it is started again further down
				// with the hotspot as argument.
				sound.StopAmbient(hit.transform.parent.gameObject);
				yield return StartCoroutine(c.TimeTravelEffect(true, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));

                // Items removen
                if (c.HasItem("Ironbar"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Ironbar", true));
                    c.SetValue("TookIronbar", 0);
                }
                if (c.HasItem("Screwdriver"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Screwdriver", true));
                }
                if (c.HasItem("Lunch"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Lunch", true));
                }
                if (c.HasItem("Colors"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Colors", true));
                }
                if (c.HasItem("Belt"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Belt", true));
                }
                if (c.HasItem("Pencil"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Pencil", true));
                }
                if (c.HasItem("Bonesaw"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Bonesaw", true));
                }
                if (c.HasItem("Broom"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Broom", true));
                }
                // The camera moves to its own fixed point over one second, and the truck branch
                // uses a different point.
                yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3( -3.00f, -0.10f, -3.00f), 1.00f) );
				// kurze pause
				yield return new WaitForSeconds(1.00f);
				// With DontRequireReceiver, SendMessage calls any PlayAmbient method on the
				// ambient sound object with the hotspot, and raises no error if there is none.
				c.ambientSound.SendMessage("PlayAmbient", hit,				  SendMessageOptions.DontRequireReceiver);
				
				// Scene53 is deactivated before the EP_51a panel is shown and the effect is turned
				// off.
				c.DeactivateScene("Scene53");
				yield return StartCoroutine( c.ExtraPanel("EP_51a", true) );
				yield return StartCoroutine(c.TimeTravelEffect(false, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
				// SittingInSomeonesCar, inMinigame and ItIsSpecialHotspotTime together mark the
				// in-car state. In this file, only the use branch of Hotspot_53_EP_Trucker clears
				// them again.
				c.SetValue("SittingInSomeonesCar",1);			
				
				c.inMinigame=true;
				c.SetDynamicObject( hit.transform.parent.gameObject, "Char_Ben_53_Invisible_Granny", true, false);					// damit nicht der Char_53 auf dem Schoss von Granny sitzt.

				c.SetValue("ItIsSpecialHotspotTime",1);							// Special Time 1: Granny
				
				yield return StartCoroutine( FirstTimeInSomeonesCar(hit) );
				// The page's pageSpecialContent must hold at least two entries: index 0 is turned
				// on for the granny car and index 1 for the truck.
				hit.transform.parent.parent.GetComponent<Page>().pageSpecialContent[0].active = true;
				// Every car entry is counted, repeats included, and the trucker talk compares the
				// total against 2. Example: granny then truck gives 2, which leads to the long
				// monologue. Truck alone gives 1, which leads to the short line.
				c.SetValue("TriedTimeTravelWithOthers", c.GetValue("TriedTimeTravelWithOthers")+1);
				c.EndCutscene("SittingInGrannyCar");
			}
		}
	
		// Trucker
		else if(hit.transform.name=="Hotspot_53_Truck")
		{
			SetBen_Scene53(hit.transform.parent.gameObject, 0);
			if(action=="look")
			{
				yield return StartCoroutine( c.Says("#texts0_19655 Der Fahrer des Trucks ist tot.", "Ben"));
			}
			else if(action=="use")
			{
				c.BeginCutscene("SittingInTruck");
                // This mirrors the granny branch: the question is skipped if TT_Granny is already
                // 1 or progress is 1700 or more, and TT_Truck is set afterwards.
                if (c.GetValue("TT_Granny") != 1 && c.GetValue("progress") < 1700)
                {
                    yield return
                        StartCoroutine(c.Says("#texts0_19660 Ich kenne den Mann nicht. Ob ich auch in der Zeit zurück springen kann, wenn ich ihm in die Augen sehe?",
					                          "Ben"));
                }
				c.SetValue("TT_Truck", 1);			
				c.SetValue("SittingInTruck",1);
				sound.StopAmbient(hit.transform.parent.gameObject);
				yield return StartCoroutine(c.TimeTravelEffect(true, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));

                // Items removen
                if (c.HasItem("Ironbar"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Ironbar", true));
                    c.SetValue("TookIronbar", 0);
                }
                if (c.HasItem("Screwdriver"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Screwdriver", true));
                }
                if (c.HasItem("Lunch"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Lunch", true));
                }
                if (c.HasItem("Colors"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Colors", true));
                }
                if (c.HasItem("Belt"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Belt", true));
                }
                if (c.HasItem("Pencil"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Pencil", true));
                }
                if (c.HasItem("Bonesaw"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Bonesaw", true));
                }
                if (c.HasItem("Broom"))
                {
                    StartCoroutine(c.LooseItem(hit.transform.parent.gameObject, "Broom", true));
                }
				// The camera point, the EP_51b panel, the hidden object and an
				// ItIsSpecialHotspotTime of 2 are what set this branch apart from the granny
				// branch.
				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3( -2.10f, 1.09f, -2.60f), 1.00f) );
				// kurze pause
				yield return new WaitForSeconds(1.00f);
				c.ambientSound.SendMessage("PlayAmbient", hit,				  SendMessageOptions.DontRequireReceiver);
				
				c.DeactivateScene("Scene53");
				yield return StartCoroutine( c.ExtraPanel("EP_51b", true) );
				yield return StartCoroutine(c.TimeTravelEffect(false, hit.transform.parent.GetComponent<Scene>().spotTimeTravel));
				c.SetValue("SittingInSomeonesCar",1);			
				
				c.inMinigame=true;
				c.SetDynamicObject( hit.transform.parent.gameObject, "Char_Ben_53_Invisible_Trucker", true, false);						// damit nicht der Char_53 im Truck sitzt.
				c.SetValue("ItIsSpecialHotspotTime",2);			// Special Time 2: Trucker
				
				yield return StartCoroutine( FirstTimeInSomeonesCar(hit) );
				hit.transform.parent.parent.GetComponent<Page>().pageSpecialContent[1].active = true;
				c.SetValue("TriedTimeTravelWithOthers", c.GetValue("TriedTimeTravelWithOthers")+1);
				c.EndCutscene("SittingInTruck");
			}
		}
		// Blick in die Augen von Granny
		else if(hit.transform.name=="Hotspot_53_EP_Granny")
		{
			if(action=="look")
			{
				// Re-showing the hidden object on look keeps Ben from appearing in the granny's
				// car, even if the pose was changed since entering.
				c.SetDynamicObject( hit.transform.parent.gameObject, "Char_Ben_53_Invisible_Granny", true, false);						// damit wieder alles richtig ist.
				yield return StartCoroutine( c.Says("#texts0_19810 Ich glaube, die Frau hab ich auch bei Sarahs Beerdigung gesehen.", "Ben"));
			}
			if(action=="use")
			{
				// The dialog is started without yield, so the handler ends while it runs.
				StartCoroutine(  StartDialog("AccidentGranny") );
			}
		}
		// Blick in die Augen vom Trucker
		else if(hit.transform.name=="Hotspot_53_EP_Trucker")
		{
			if(action=="look")
			{ 
				c.SetDynamicObject( hit.transform.parent.gameObject, "Char_Ben_53_Invisible_Trucker", true, false);						// damit wieder alles richtig ist.
				yield return StartCoroutine( c.Says("#texts0_19820 Er wirkt ziemlich gehetzt.", "Ben"));
			}
			if(action=="use")
			{
				c.BeginCutscene("SittingInTruckAndTalk");
				// Both Ben and the trucker are hidden before the exchange, and the speaker strings
				// set who talks on which side.
				c.SetDynamicObject( hit.transform.parent.gameObject, "Char_Ben_53_Invisible_Trucker", true, false);					// Ben ist hier versteckt.
				c.SetDynamicObject( hit.transform.parent.gameObject, "Char_Trucker_53_Invisible", true, false);					// Der Trucker ist hier versteckt.
				
				yield return StartCoroutine(c.ShoutsLeft("#texts0_19830 Hey!", "Trucker"));
                yield return StartCoroutine(c.Says("#texts0_19832 Nicht aufregen, Kumpel. Ich bin nur eine Halluzination, die dir sagt: Fahr rechts ran.", "Ben"));
				yield return StartCoroutine(c.SaysLeft("#texts0_19834 Scheiße verdammt! Ich hätte die Pillen nicht nehmen sollen. Ich hätte sie nicht nehmen sollen.", "Trucker"));
				yield return StartCoroutine(c.Says("#texts0_19836 Keine Panik, Mann! Einfach rechts ran fahren!", "Ben"));
				yield return StartCoroutine(c.SaysLeft("#texts0_19838 Scheißpillen verdammt.", "Trucker"));
				sound.PlaySFX(67);
				yield return StartCoroutine(c.ExtraPanel("EP_52", true) );
				yield return new WaitForSeconds(2.00f);
				yield return StartCoroutine(c.ExtraPanel("EP_52", false) );
				sound.PlaySFX(66);
				// After this fade, the truck content at index 1 is turned off by finding Page5 by
				// name rather than through the hotspot's grandparent. Then the EP_51b panel is
				// closed.
				yield return StartCoroutine(c.FadeToBlack(true, 1.00f));
				
				// Truck weg
				GameObject.Find("Page5").GetComponent<Page>().pageSpecialContent[1].active = false;
				
				yield return StartCoroutine(c.ExtraPanel("EP_51b", false) );
				// This puts the crash state back: IsDead returns to 1, the reverse of the
				// time-travel resets. Entry 4 is shown and then erased, and only entry 5 is erased
				// with true.
				c.SetValue("IsDead", 1);
			   	// Kalender
				c.EraseCalendarEntry(2, false);
				c.EraseCalendarEntry(3, false);
				c.ShowCalendarEntry(4 , true);
				c.EraseCalendarEntry(4, false);
				c.EraseCalendarEntry(5, true);
				
				yield return StartCoroutine( c.Transit( GameObject.Find("Scene53"), true ) );
			   	// The Down pose is set after the transit into Scene53, while the screen is still
			   	// black.
			   	SetBen_Scene53(GameObject.Find("Scene53"), 2);			// Ben am Boden postiert.
				// pause
				yield return new WaitForSeconds(3.50f);
				// The car values are cleared only after the 3.5-second pause, and the fade back
				// then takes three seconds.
				c.SetValue("SittingInTruck",0);									// Ben kann wieder spazieren gehen... ;-)
				c.SetValue("SittingInSomeonesCar",0);
				c.SetValue("ItIsSpecialHotspotTime", 0);							// Special Time 0: Standard
				c.inMinigame=false;
				yield return StartCoroutine(c.FadeToBlack(false, 3.00f));
				
				// A count below 2, such as the truck tried alone, gives the short line and stands
				// Ben up here. A count of 2 or more hands over to the monologue, which stands him
				// up itself.
				if(c.GetValue("TriedTimeTravelWithOthers") < 2)
				{
					yield return StartCoroutine( c.Says("#texts0_19795 Der Typ war total blau.", "Ben", "bit hurt"));
					SetBen_Scene53(GameObject.Find("Scene53"), 0);
				}
				else
				{
					yield return StartCoroutine( BensMonologAtTheCrashSite() ); 
				}
				
				c.EndCutscene("SittingInTruckAndTalk");
			}
		}
	}
	
	private IEnumerator FirstTimeInSomeonesCar(GameObject hit)
	{
		// The two lines play once, and only below progress 1700; after that,
		// FirstTimeInSomeonesCar stays 1.
		if(c.GetValue("FirstTimeInSomeonesCar")!= 1 && c.GetValue("progress") < 1700)
		{
			yield return StartCoroutine( c.Says("#texts0_19850 Wow, es hat geklappt.", "Ben"));
			yield return StartCoroutine( c.Says("#texts0_19855 Es funktioniert anscheinend bei jedem Toten, dem ich in die Augen schaue.", "Ben"));
			c.SetValue("FirstTimeInSomeonesCar", 1);
		}
	}
	
	/// <summary>
	/// Below progress 1700 this plays the long version, and otherwise the short one. Both versions
	/// switch Ben from the Down pose (2), left by the trucker branch, to pose 0 partway through.
	/// </summary>
	private IEnumerator BensMonologAtTheCrashSite()
	{
		if(c.GetValue("progress") < 1700)
		{
			yield return StartCoroutine( c.Says("#texts0_19880 Was auch immer ich tue, wem auch immer ich in die Augen sehe - mir bleiben nur wenige Minuten, um Einfluss zu nehmen.", "Ben"));
			yield return StartCoroutine( c.Says("#texts0_19885 Auf diese Weise werde ich es nicht schaffen Sarah und Danny zu retten.", "Ben"));
			yield return StartCoroutine( c.Says("#texts0_19890 Das reicht immer nur für einen von beiden. Ich brauche mehr Zeit.", "Ben"));
			SetBen_Scene53( GameObject.Find("Scene53"), 0);			
			yield return StartCoroutine( c.Says("#texts0_19900 Es nützt nichts in die Augen von Leuten zu schauen, die bei dem Unfall ums Leben gekommen sind.", "Ben"));
			yield return StartCoroutine( c.Says("#texts0_19905 Ich muss jemanden finden, der schon länger tot ist. Der Stunden - ja besser noch Tage - vor dem Unfall gestorben ist.", "Ben"));
			yield return StartCoroutine( c.Says("#texts0_19910 Bloß wo finde ich so jemanden?", "Ben"));
		}
		else
		{
			yield return StartCoroutine( c.Says("#texts0_19930 Das war nicht die Unfallursache.", "Ben"));
			yield return StartCoroutine( c.Says("#texts0_19935 Nur ein Mensch, der zufällig zur falschen Zeit am falschen Ort war.", "Ben"));
			SetBen_Scene53( GameObject.Find("Scene53"), 0);			
			yield return StartCoroutine( c.Says("#texts0_19945 So ähnlich fühle ich mich mittlerweile auch.", "Ben"));
		}
	}
}
