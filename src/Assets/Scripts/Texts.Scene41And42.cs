/*
 * Handles the player's look and use actions on the living-room and bathroom hotspots. Scene41Texts
 * and Scene42Texts branch on the clicked hotspot's name and the action string, then on values read
 * through c.GetValue ("progress", "SarahAtHome", "progTV" and others). They play dialog, sound,
 * camera and panel coroutines in sequence and write flags back with c.SetValue, so later clicks
 * take different branches. The phone and table hotspots hand off to UseHousePhone and
 * LookAtSarahsCalendar, and UseHousePhone can also be entered from scene 43. SetBen_Scene43 swaps
 * which Ben object is visible in the kitchen scene, keyed by the shared "OldCharPos" value.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Response Scripts for scene 41 (living room) and scene 42 (bathroom)
/// </summary>
public partial class Texts : MonoBehaviour {

	/// <summary>
	/// Coroutine for a click on a scene 41 hotspot; the hotspot's parent object is passed on as the
	/// scene root to the pose, dynamic-object and camera calls. Each step is yielded, so lines and
	/// effects play one after another, and an unmatched hotspot name or action does nothing beyond
	/// the prolog reset at the top.
	/// </summary>
	public IEnumerator Scene41Texts(GameObject hit, string action) {
		// If you try entering another scene in prolog phase (where BenIsLoitering is set to true)
		// and you didn't open Sarah's bathroom door so far, make Sarah happy again
		if (c.GetValue("progress") < 750 && c.GetValue("BenCouchPotato")==1) {
			c.SetValue("OldCharPos", 1);	// she's happy again
			if (hit.name != "Hotspot_41_TV") {	// If you didn't just get news by TV
				c.SetValue("BenCouchPotato", 0);	// Ben leaves the loitering role then
			}
		}
		
		// Hotspots are matched on exact object names; a renamed hotspot in the scene silently
		// falls through every branch.
		if (hit.name == "Hotspot_41_Kitchen") {
			// Kitchen
			if (action=="look") {
				// Animate character
				SetBen_Scene41(hit.transform.parent.gameObject, 6);
				yield return StartCoroutine(c.Says("#texts0_13725 Wir haben dieses Haus unter anderem gekauft, weil Sarah die offene Küche so gefallen hat."));
			} else if (action=="use") {
				// Animate character
				SetBen_Scene41(hit.transform.parent.gameObject, 9);
				// The bathroom hint plays only before the first use; after it the flag skips
				// straight to the transit.
				if (c.GetValue("LookedAtKitchen")!=1) {
					yield return StartCoroutine(c.Says("#texts0_13760 Das Badezimmer ist direkt neben der Küche."));
					c.SetValue("LookedAtKitchen", 1);
				}
				// Enter Scene 43 (Kitchen)
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene43"), true));
			}
		} else if (hit.transform.name=="Hotspot_41_Exit") {
			// Main door
			SetBen_Scene41(hit.transform.parent.gameObject, 2);
			if (action=="look") {
				yield return StartCoroutine(c.Says("#texts0_13815 Da geht es vors Haus."));
			} else if (action=="use") {
				// enter scene 44 (Hall)
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene44"), true));
			}

		} else if (hit.transform.name=="Hotspot_41_Pictures") {
			// Family-Pictures
			SetBen_Scene41(hit.transform.parent.gameObject, 0);
			if (action=="look") {
				yield return StartCoroutine(c.Says("#texts0_16655 Bilder von unserer kleinen Familie."));
				yield return StartCoroutine(c.Says("#texts0_16660 Der erste Sommer mit Danny am Meer."));
				yield return StartCoroutine(c.Says("#texts0_16665 Er hatte solche Angst vor den Krabben."));
			}

		} else if (hit.transform.name=="Hotspot_41_Phone") {
			// House Phone
			if (action=="look") {
				SetBen_Scene41(hit.transform.parent.gameObject, 3);
				yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
			} else if (action=="use") {
				// Before "progress" 1100 the use action only plays Ben's own lines through
				// UseHousePhone; from 1100 on it plays the ringing sequence below first.
				if (c.GetValue("progress")==600) {
					// Animate character
					SetBen_Scene41(hit.transform.parent.gameObject, 3);
					yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
				} else if (c.GetValue("progress")<1100) {
					// Animate character
					SetBen_Scene41(hit.transform.parent.gameObject, 3);
					yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
				} else {
					// Animate character
					SetBen_Scene41(hit.transform.parent.gameObject, 3);
					// The idle phone object is hidden while the call plays; the mailbox path in
					// UseHousePhone shows it again, but the Perkins path does not.
					c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_Phone", false);
					sound.PlaySFX(58);
					yield return new WaitForSeconds(2.5f);
					// Call into void.
					SetBen_Scene41(hit.transform.parent.gameObject, 4);
					sound.PlaySFX(43);
					yield return new WaitForSeconds(2);
					// The character enabled here must match the branch UseHousePhone takes on the
					// same "SarahAtHome" value: 1 leads to the Perkins talk, anything else to the
					// mailbox lines.
					if (c.GetValue("SarahAtHome")==1) {
						// enable Perkins
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Perkins_41_Invisible", true);
					} else {
						// enable Sarah
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_41_InvisiblePhone", true);
					}
					yield return StartCoroutine(UseHousePhone(action, hit.transform.parent.gameObject));
				}
			}
		} else if (hit.transform.name=="Hotspot_41_Table") {
			// Sarahs calendar on table
			SetBen_Scene41(hit.transform.parent.gameObject, 5);
			// Both look and use are forwarded unchanged; LookAtSarahsCalendar ignores any other
			// action.
			yield return StartCoroutine(LookAtSarahsCalendar(action));

		} else if (hit.transform.name=="Hotspot_41_Stairs") {
			// Stairs
			SetBen_Scene41(hit.transform.parent.gameObject, 0);
			if (action=="look") {
				yield return StartCoroutine(c.Says("#texts0_14040 Da geht's zum hoch ins Schlafzimmer und ins Kinderzimmer."));
			}
		} else if (hit.transform.name=="Hotspot_41_TV") {
			// TV
			if (c.GetValue("BenCouchPotato")!=1) {
				SetBen_Scene41(hit.transform.parent.gameObject, 7);
			}
			if (action=="look") {
				yield return StartCoroutine(c.Says("#texts0_14095 Der Fernseher - mit Spielekonsole."));
				yield return StartCoroutine(c.Says("#texts0_14100 Wenn ich mal dazu komme, spiele ich Autorenn- Spiele."));

			} else if (action=="use") {
				// "progress" below 1600 selects the first pair of broadcasts, 1600 and above the
				// festival and accident broadcasts.
				if (c.GetValue("progress")<1600) {
					// Start Cutscene (so no interaction possible until dialog is over)
					c.BeginCutscene("TVnews1");
					// Show TV, start news jingle
					sound.PlaySFX(48);
					// "progTV" toggles the two early broadcasts: with 0 the anchor report plays
					// and sets 1, the next use plays the police report and sets 0, and a third use
					// starts over with the anchor report.
					if (c.GetValue("progTV")!=1) {
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV", true);
						sound.PlaySpecialSFX(sound.audioNewsJingle);
						yield return new WaitForSeconds(.5f);
						// Move Camera to TV, Dolly Zoom
						StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(4.37f, 3.28f, -3.0f), 3) );
						yield return new WaitForSeconds(2.6f);
						// Show News Image
						yield return StartCoroutine(c.ExtraPanel("EP_41a", true));
						yield return new WaitForSeconds(.8f);
						// show AnchorWoman-Character speaking on TV
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_AnchorWoman_41_Invisible", true, true);
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14185 ..., dass heute morgen ein weiteres Mordopfer gefunden wurde.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14190 Es handelt sich dabei um die 26-jährige Studentin Kim Silverstone, die bereits vor drei Wochen als vermisst gemeldet wurde.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14195 Sie ist das vierte bekannte Opfer des sogenannten Brandmark- Mörders.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14200 Wo genau sie ermordet wurde, ist im Augenblick noch unklar.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14205 Wir sprechen gleich live mit dem Leiter der Mordkommission, Inspektor Turner.", "AnchorWoman"));
						c.SetValue("progTV", 1);
						// Stop News Jingle, TV noise
						sound.PlaySFX(51);
						// End Dolly Zoom
						StartCoroutine(c.ResetCamera(hit.transform.parent.gameObject, 1.5f));
						yield return StartCoroutine(c.ExtraPanel("EP_41a", false));
						yield return new WaitForSeconds(1.5f);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV", false);
					} else {
						// News turner show police Report
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV", true);
						// Move Camera to TV, Dolly Zoom
						StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(4.37f, 3.28f, -3.0f), 1.5f) );
						// The camera move here is shorter, 1.5 seconds, so the panel opens after a
						// 1 second wait.
						yield return new WaitForSeconds(1);
						// Show News Image
						yield return StartCoroutine(c.ExtraPanel("EP_41d", true));

						sound.PlaySFX(49);
						// Animate shortly after
						yield return new WaitForSeconds(.6f);
						// show Turner-Character speaking on TV
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Turner_41_Invisible", true, true);

						yield return StartCoroutine(c.ShoutsLeft("#texts0_14285 ... allen bisherigen Opfern handelt es sich um junge Frauen.", "Turner"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14290 Die Leiche von Miss Silverstone wurde letzte Nacht im Grant-Park abgelegt.", "Turner"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14295 Wir bitten darum, dass sich alle Leute, die dort unterwegs waren, bei uns melden.", "Turner"));
						c.SetValue("progTV", 0);

						// Stop News Jingle, TV noise
						sound.PlaySFX(51);
						// End Dolly Zoom
						StartCoroutine(c.ResetCamera(hit.transform.parent.gameObject, 1.5f));
						yield return StartCoroutine(c.ExtraPanel("EP_41d", false));
						yield return new WaitForSeconds(1.5f);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV", false);
					}
					// Cutscene Ende
					c.EndCutscene("TVnews1");
					
				} else {
					// Start Cutscene (so no interaction possible until dialog is over)
					c.BeginCutscene("TVnews2");

					// Show TV, start news jingle
					if (c.GetValue("progTV")!=2) {
						sound.PlaySFX(48);

						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV_MurderGone", true);
						sound.PlaySpecialSFX(sound.audioNewsJingle);
						yield return new WaitForSeconds(.5f);
						// Move Camera to TV, Dolly Zoom
						StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(4.37f, 3.28f, -3.0f), 3) );
						yield return new WaitForSeconds(2.6f);
						// Show News Image
						yield return StartCoroutine(c.ExtraPanel("EP_41b", true));
						yield return new WaitForSeconds(.8f);
						// show AnchorWoman-Character speaking on TV
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_AnchorWoman_41_Invisible", true, true);

						yield return StartCoroutine(c.ShoutsLeft("#texts0_14395 ... findet heute auf der Festwiese bei den Kalkfelsen ein großes Drachenfest statt.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14400 Es ist bereits das neunte Jahr, in dem Drachenfans dazu aufgerufen werden ihre Kunst zu zeigen.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14405 Wer bei dem Wettbewerb um den schönsten Drachen mitmachen will, kann sich noch vor Ort anmelden.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_14410 Dem Gewinner winkt ein Gratisrundflug über die Stadt.", "AnchorWoman"));
						// Showed Footage, but Chars may have come back. If so, stay on progress2, so we dont come back to the news
						c.SetValue("sawTheKiteFestivalNews", 1);
						// Example: with "SarahAtHome" 0, "progTV" becomes 2 and the next use plays
						// the accident report; with 1 it stays unchanged and the festival news
						// repeats.
						if (c.GetValue("SarahAtHome")!=1) {
							c.SetValue("progTV", 2);
						}
						// End Dolly Zoom
						StartCoroutine(c.ResetCamera(hit.transform.parent.gameObject, 1.5f));
						yield return StartCoroutine(c.ExtraPanel("EP_41b", false));
						yield return new WaitForSeconds(1.5f);
						sound.PlaySFX(51);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV_MurderGone", false);
					
						// Comments about story. Played after first time TV is used in progress2
						if (c.GetValue("sawTheDragon")>=1) {
							yield return StartCoroutine(c.Says("#texts0_14465 Der Drache von der Unfallstelle muss vom Drachenfest stammen! Wie ist er von den Kalkfelsen dahin gekommen?"));
							yield return StartCoroutine(c.Says("#texts0_14470 Egal. Ich werde es auf jeden Fall zu verhindern wissen."));
							// Only raises "progress": with 1600 it becomes 1750, with 1800 it
							// stays 1800.
							if (c.GetValue("progress")<1750) {
								c.SetValue("progress", 1750);
							}
						} else if (c.GetValue("FirsttimeKiteFestivalNews")!=1) {
							yield return StartCoroutine(c.Says("#texts0_14480 Nichts über Kims Tod. Dann lebt sie hoffentlich?"));
							c.SetValue("FirsttimeKiteFestivalNews", 1);
						}
					} else {
						// if we switch back to progress1-news
						sound.PlaySFX(48);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV_MurderGone", true);
						sound.PlaySpecialSFX(sound.audioNewsJingle);
						yield return new WaitForSeconds(.5f);
						// Move Camera to TV, Dolly Zoom
						StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(4.37f, 3.28f, -3.0f), 3) );
						yield return new WaitForSeconds(2.6f);
						// Show News Image
						yield return StartCoroutine(c.ExtraPanel("EP_41c", true));
						yield return new WaitForSeconds(.8f);
						// show AnchorWoman-Character speaking on TV
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_AnchorWoman_41_Invisible", true, true);

						yield return StartCoroutine(c.ShoutsLeft("#texts0_26035 ... unterbrechen deshalb das Programm.", "AnchorWoman"));
						yield return StartCoroutine(c.ShoutsLeft("#texts0_26050 Gerade gab es einen schweren Unfall auf der Kingston Road in beiden Richtungen.", "AnchorWoman"));
						yield return StartCoroutine(c.ExtraPanel("EP_41c", false));
						// End Dolly Zoom
						yield return StartCoroutine(c.ResetCamera(hit.transform.parent.gameObject, 2f));
						sound.PlaySFX(51);
						c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_41_TV_MurderGone", false);
						// Ben says: Thats his Job - thats why he left the main character will and went to the living room
						c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_41_Right", true, true);
						yield return StartCoroutine(c.Says("#texts0_26055 Der Unfall hat also stattgefunden. Ich muss mich dort umsehen."));
						// Reset news so if Sarah steps in again, we are back to normal news
						c.SetValue("progTV", 0);
					}
					// Cutscene Ende
					c.EndCutscene("TVnews2");
				}
			}

		} else if (hit.transform.name=="Hotspot_41_Wardrobe") {
			// Wardrobe
			SetBen_Scene41(hit.transform.parent.gameObject, 11);
			if (action=="look") {
				yield return StartCoroutine(c.Says("#texts0_14540 Hier legen wir immer Post und Schlüssel hin."));
			} else if (action=="use") {
				// Branch order matters: "progress" 600 is tested before "SarahAtHome", so during
				// the prolog the keys are never handed out.
				if (c.GetValue("progress")==600) {
					yield return StartCoroutine(c.Says("#texts0_14575 Ich lasse die Schlüssel wo sie sind."));
					yield return StartCoroutine(c.Says("#texts0_14580 Sonst sucht Sarah wieder stundenlang danach."));
				} else if (c.GetValue("SarahAtHome")!=1) {
					yield return StartCoroutine(c.Says("#texts0_14685 Der Autoschlüssel ist weg."));
				} else {
					// Below 1600 a second use only reports the keys as held; from 1600 Ben's short
					// line plays on every use and the item is added only if missing.
					if (c.GetValue("progress")<1600) {
						if (!c.HasItem("Carkeys")) {
							yield return StartCoroutine(c.Says("#texts0_14620 Ich nehme ihr einfach den Autoschlüssel weg."));
							sound.PlaySFX(52);
							yield return StartCoroutine(c.AddItem(hit, "Carkeys", false));
						} else {
							yield return StartCoroutine(c.Says("#texts0_14650 Ich habe den Autoschlüssel bereits."));
						}
					} else {
						yield return StartCoroutine(c.Says("#texts0_14705 Hab ihn."));
						if (!c.HasItem("Carkeys")) {
							sound.PlaySFX(52);
							yield return StartCoroutine(c.AddItem(hit, "Carkeys", false));
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Answers look and use on the dining table; "progress" 600 gives the calendar lines, any other
	/// value the notebook lines.
	/// </summary>
	public IEnumerator LookAtSarahsCalendar(string action) {
		if (action=="look") {
			if (c.GetValue("progress")==600) {
				yield return StartCoroutine(c.Says("#texts0_14805 Das ist Sarahs Kalender."));
				yield return StartCoroutine(c.Says("#texts0_14810 Sie trägt alle privaten und geschäftlichen Termine sorgfältig ein."));
			} else {
				// Sarah has a diary- she writes notes about where to find Danny or about where she's work to
				//houseDiaryRead: See the invisible text-overlay in Scene41
				if (c.GetValue("SarahAtHome")==1) {
					yield return StartCoroutine(c.Says("#texts0_14840 Hm... Auf dem Esstisch liegt Sarahs Notizbuch."));
				} else {
					yield return StartCoroutine(c.Says("#texts0_14860 Der Esstisch ist leer."));
				}
			}
		} else if (action=="use") {
			if (c.GetValue("progress")==600) {
				yield return StartCoroutine(c.Says("#texts0_14905 Als Danny in die Schule kam hat Sarah sich einen Job als Maklerin gesucht."));
				yield return StartCoroutine(c.Says("#texts0_14910 Nur halbtags. Viele leerstehende Immobilien gibt es hier in der Umgebung eh nicht."));
				yield return StartCoroutine(c.Says("#texts0_14915 Sie hat heute einen Besichtigungstermin in der Nähe von Dannys Schule."));
			} else {

				// The first read plays the page sound and the full reading and sets
				// "houseDiaryRead"; later uses give the one-line summary.
				if (c.GetValue("houseDiaryRead")!=1) {
					sound.PlaySFX(47);
					yield return StartCoroutine(c.Says("#texts0_14955 Da haben wir es ja - Hausbesichtigung mit Bill was...? Higman?"));
					yield return StartCoroutine(c.Says("#texts0_14960 15 Uhr in der Lexington Street."));
					c.SetValue("houseDiaryRead", 1);
				} else {
					yield return StartCoroutine(c.Says("#texts0_14985 Sarah hat heute einen Besichtigungstermin mit einem Bill Higman."));
				}
			}
		}
	}

	/// <summary>
	/// Shared by the phone hotspots; currentScene is the scene root of the caller and is used only
	/// in the mailbox branch to choose the scene 41 or scene 43 objects.
	/// </summary>
	public IEnumerator UseHousePhone(string action, GameObject currentScene) {
		if (action=="look") {
			yield return StartCoroutine(c.Says("#texts0_15035 Vor ein paar Wochen haben wir uns ein neues Telefon gekauft."));
		} else if (action=="use") {
			if (c.GetValue("progress")==600) {
				yield return StartCoroutine(c.Says("#texts0_15070 Wen könnte ich anrufen? Meine Mitarbeiter wissen, dass ich mir frei genommen habe."));
				// The yield breaks end the coroutine right after the early-phase lines.
				yield break;
			} else if (c.GetValue("progress")<1100) {
				// old talk
				if (c.GetValue("progPhone")<1) {
					yield return StartCoroutine(c.Says("#texts0_15100 Wen könnte ich anrufen? Die Polizei vielleicht? Hm."));
					c.SetValue("progPhone", 1);
				} else if (c.GetValue("progPhone")==1) {
					yield return StartCoroutine(c.Says("#texts0_15125 Was soll ich sagen?"));
					yield return StartCoroutine(c.Says("#texts0_15130 Bitte nehmen Sie meine Frau fest, damit sie nicht bei einem Unfall stirbt, der sich in wenigen Minuten auf der Kingston Road ereignen wird?"));
				}
				yield break;
			} else {
				// New Talks
				if (c.GetValue("SarahAtHome")==1) {
					// use only if Sarah does not talk on the phone
					yield return StartCoroutine(c.Says("#texts0_15155 Hallo Miss Perkins, hier ist Ben Freeman, der Vater von Danny."));
					// The Perkins preamble plays while "progPhone" is 0 or 1 and sets 2, so later
					// calls go straight to the dialog.
					if (c.GetValue("progPhone")<=1) {
						yield return StartCoroutine(c.Shouts("#texts0_15175 Oh Hallo Mister Freeman, ich weiß nicht wo Dannys zweiter Turnschuh ist.", "Perkins"));
						yield return StartCoroutine(c.Shouts("#texts0_15180 Sagen Sie Ihrer Frau bitte, ich habe auch keine Zeit ihn zu suchen!", "Perkins"));
						yield return StartCoroutine(c.Says("#texts0_15190 Darum geht es gar nicht."));
						c.SetValue("progPhone", 2);
					} 
					StartCoroutine(StartDialog("Home_Phone"));		// Don't wait until dialog is finished, this way we still 
																	// allow walking on the right side in this scene
				} else {
					// Animate Mailbox 
					yield return StartCoroutine(c.ShoutsLeft("#texts0_26240 Hallo, hier ist Sarah, ihr habt leider nur meine Mailbox erreicht.", "Sarah"));
					yield return StartCoroutine(c.ShoutsLeft("#texts0_26245 Hinterlasst doch bitte eine Nachricht für mich.", "Sarah"));
					yield return StartCoroutine(c.ShoutsLeft("#texts0_26250 Ich rufe zurück, sobald ich wieder zuhause bin.", "Sarah"));

					// A very short time
					yield return new WaitForSeconds(.5f);
					// Any scene name other than "Scene41" is handled as scene 43.
					if (currentScene.name=="Scene41") {
						SetBen_Scene41(currentScene, 3);
						c.SetDynamicObject(currentScene, "Obj_41_Phone", true);
					} else {
						// SetBen_Scene43 with 0 falls to the default case and shows the idle Ben
						// object.
						SetBen_Scene43(currentScene, 0);		//reset ben to something else
						c.SetDynamicObject(currentScene, "Obj_43_Phone", true);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Coroutine for scene 42; only the bathroom hotspot is handled, and "progress" 600 separates
	/// the prolog lines from the later ones.
	/// </summary>
	public IEnumerator Scene42Texts(GameObject hit, string action) {
		// Bathroom
		if (hit.transform.name=="Hotspot_42_Bathroom") {
			if (action=="look") {
				c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_42_Invisible", true, true);
				if (c.GetValue("progress")==600) {
					yield return StartCoroutine(c.Says("#texts0_15280 Sarah ist immer noch verdammt heiß. Sie geht regelmäßig zu diesen Frauen-Kursen."));
					yield return StartCoroutine(c.Says("#texts0_15285 Yoga oder Pilates oder wie das nicht alles heißt."));
				} else {
					yield return StartCoroutine(c.Says("#texts0_15305 Wie verletzlich sie aussieht..."));
					yield return StartCoroutine(c.Says("#texts0_15310 Der Gedanke daran, dass sie in wenigen Minuten ihr Leben verlieren soll, ist unerträglich für mich!"));
				}
			} else if (action=="use") {
				// In the prolog the use ends the scene: Ben's and Sarah's lines play, then the
				// values are written before the scene change.
				if (c.GetValue("progress")==600) {
					c.BeginCutscene("PrologFinish");
					c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_42_Invisible", true, true);
					yield return StartCoroutine(c.Says("#texts0_15355 Bist du sicher, dass du meine Hilfe nicht brauchst?"));
					yield return StartCoroutine(c.Says("#texts0_15360 Du weißt wie schnell ich dich einseifen kann..."));
					c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_42_Invisible", true, true);
					yield return StartCoroutine(c.SaysLeft("#texts0_15375 Oh Ben, lass uns das auf heute Abend verschieben, ja?", "Sarah"));
					// Reset progress and enter scene 41 again
					c.SetValue("progress", 750);
					c.SetValue("BenCouchPotato", 0);
					// Scene42 is deactivated before the yielded transit back to Scene41 starts.
					c.DeactivateScene("Scene42");
					yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
				} else {
					c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_42_Invisible", true);
					yield return StartCoroutine(c.Says("#texts0_15420 Sarah?"));
					c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_42_Invisible", true);
					yield return StartCoroutine(c.SaysLeft("#texts0_15430 Ja, Ben?", "Sarah"));
					// The dialog is started without yield, so this coroutine finishes while it is
					// still running.
					StartCoroutine(StartDialog("Sarah_Bathroom"));
				}
			}
		}
	}
	
	/// <summary>
	/// Swaps the visible Ben object in scene 43 from the position in "OldCharPos" to newCharPos and
	/// stores the new value; the same key is written at the top of Scene41Texts.
	/// </summary>
	void SetBen_Scene43(GameObject scene, int newCharPos) {
		// An equal position skips the swap, so repeated calls with the same value do nothing.
		if (newCharPos != c.GetValue("OldCharPos")) {
			// remove Char
			switch (c.GetValue("OldCharPos")) {
				case 1: c.SetDynamicObject(scene, "Char_Ben_43_Bathroom", false); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_43_Phone", false); break;
				case 3: c.SetDynamicObject(scene, "Char_Ben_43_Sink", false); break;
				// Any value other than 1, 2 or 3, including 0, stands for the idle object.
				default: c.SetDynamicObject(scene, "Char_Ben_43_Idle", false); break;
			}
			Debug.Log("Ben moves from Position " + c.GetValue("OldCharPos") + " to Position " + newCharPos);
			// set Char
			switch (newCharPos) {
				case 1: c.SetDynamicObject(scene, "Char_Ben_43_Bathroom", true); break;
				case 2: c.SetDynamicObject(scene, "Char_Ben_43_Phone", true); break;
				case 3: c.SetDynamicObject(scene, "Char_Ben_43_Sink", true); break;
				default: c.SetDynamicObject(scene, "Char_Ben_43_Idle", true); break;
			}
			// set value
			c.SetValue("OldCharPos", newCharPos);
		}
	}
}
