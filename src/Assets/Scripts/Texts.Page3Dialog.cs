/*
 * Plays the outcome of the player's chosen answer for several school dialogs, first branching on
 * the active dialog's id and then on the answer index. Every branch first awaits
 * dialog.DestroyAnswers and then runs a scripted exchange through the c object's Says, SaysLeft
 * and Thinks coroutines. Because each step is yielded, lines play in order, and scene or value
 * changes happen only after the speech before them has finished. Each branch ends by quitting the
 * dialog, changing page or scene, or restarting a dialog so the player can choose again. Named
 * values written here, such as AskedBoyForDanny, TheDealWasAccepted and MatWagonLeft, are read
 * back on later calls to choose different lines.
 */
using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour {
	
	//******************************************************************
    //*                      Dialogs 3rd Page                          *
    //******************************************************************

	public IEnumerator Page3Dialog(int answerId) {
		// Answer indices with no matching case here (0 to 2) only clear the answers; QuitDialog is
		// not called for them, so the dialog stays open.
		if (dialog.dialogId == "LeaveSchoolWithoutDanny") {
        	yield return StartCoroutine(dialog.DestroyAnswers());
          	switch (answerId)  {
                case 3:
					// These three values are written before the dialog closes and the page turns,
					// so they are already set when Page4 and Scene41 come up.
					c.SetValue("SarahAtHome", 0);
					c.SetValue("IsDead", 0);
					c.SetValue("playedCutscene41a", 1);
                    dialog.QuitDialog();
					// The page name is taken from the grandparent of the object returned by
					// GetHitObject. TransitPage is awaited before Transit, so Scene41 is entered
					// only after the move to Page4 completes.
					yield return StartCoroutine(c.TransitPage(GetHitObject().transform.parent.parent.name, "Page4"));
    				yield return StartCoroutine(c.Transit(GameObject.Find("Scene41"), true));
                break;
                case 4:
                    // Answer 4 refuses to leave: Ben speaks, the dialog closes, and no values or
                    // scene objects change.
                    yield return StartCoroutine(c.Says("#texts0_10380 Ich muss erst Danny finden.", "Ben", ""));
                    dialog.QuitDialog();
                break;
            }
		}
		else if (dialog.dialogId == "SchoolDannyGym") {
        	yield return StartCoroutine(dialog.DestroyAnswers());
          	switch (answerId)  {
                case 0:
					// Answers 0 and 1 share the same staging. The door sound plays and the door
					// object is shown, Ben takes pose 7, and the screen fades to black. While the
					// screen is black, Ben takes pose 1 and the invisible Danny object is enabled,
					// so the swap is not seen.
					yield return new WaitForSeconds(0.5f);
					sound.PlaySFX(41);
					c.SetDynamicObject(GameObject.Find("Scene31"), "Obj_31_Door", true, false);
                   	SetBen_Scene31(GameObject.Find("Scene31"), 7);
                    yield return new WaitForSeconds(0.5f);
                    yield return StartCoroutine(c.FadeToBlack(true, 1.5f));
                    yield return new WaitForSeconds(1.5f);
                    SetBen_Scene31(GameObject.Find("Scene31"), 1);
            		c.SetDynamicObject(GameObject.Find("Scene31"), "Char_Danny_31_Invisible", true, false);
                    yield return StartCoroutine(c.FadeToBlack(false, 1.5f));
                    yield return StartCoroutine(c.SaysLeft("#texts0_31780 Dad?", "Danny", "surprised"));
            		// The idle Danny object is enabled only after Danny's surprised line, and Ben
            		// switches to pose 4 before he answers.
            		c.SetDynamicObject(GameObject.Find("Scene31"), "Char_Danny_31_Idle", true, false);
                    SetBen_Scene31(GameObject.Find("Scene31"), 4);
                    yield return StartCoroutine(c.Says("#texts0_31785 Danny! Du gehst auf keinen Fall zur Bushaltestelle!", "Ben", ""));
                    dialog.QuitDialog();
                 	// QuitDialog runs before the TheCrash cutscene is awaited, so the dialog is
                 	// already closed when the cutscene starts.
                 	yield return StartCoroutine(StartCutscene("TheCrash"));
                break;
                case 1:
					yield return new WaitForSeconds(0.5f);
					sound.PlaySFX(41);
					c.SetDynamicObject(GameObject.Find("Scene31"), "Obj_31_Door", true, false);
                   	SetBen_Scene31(GameObject.Find("Scene31"), 7);
                    yield return new WaitForSeconds(0.5f);
                    yield return StartCoroutine(c.FadeToBlack(true, 1.5f));
                    yield return new WaitForSeconds(1.5f);
                    SetBen_Scene31(GameObject.Find("Scene31"), 1);
            		c.SetDynamicObject(GameObject.Find("Scene31"), "Char_Danny_31_Invisible", true, false);
                    yield return StartCoroutine(c.FadeToBlack(false, 1.5f));
                    yield return StartCoroutine(c.SaysLeft("#texts0_31805 Dad?", "Danny", "surprised"));
                    // In place of answer 0's single order, Ben has two hesitant lines here before
                    // he gives a different order; the ending is the same.
                    yield return StartCoroutine(c.Says("#texts0_31810 Danny... du solltest heute lieber den Bus...", "Ben", ""));
                    yield return StartCoroutine(c.Says("#texts0_31815 Nein, ich kann das nicht.", "Ben", "to himself"));
            		c.SetDynamicObject(GameObject.Find("Scene31"), "Char_Danny_31_Idle", true, false);
                    SetBen_Scene31(GameObject.Find("Scene31"), 4);
                    yield return StartCoroutine(c.Says("#texts0_31820 Geh wieder rein, Danny! Sofort!", "Ben", ""));
                    dialog.QuitDialog();
                 	yield return StartCoroutine(StartCutscene("TheCrash"));
                break;
                case 2:
                    // Answer 2 closes the dialog without touching the scene.
                    dialog.QuitDialog();
                break;
            }
		}
		
		else if (dialog.dialogId == "SchoolGymWorker") {
			yield return StartCoroutine(dialog.DestroyAnswers());
			switch (answerId) {
			case 0:
				// Answer 0 gets rid of the worker. After the exchange the dialog closes, sound 72
				// plays, the idle worker object is hidden, the Worker hotspot is disabled so it
				// can no longer be clicked, and MGGymProgress is set to 1.
				yield return StartCoroutine(c.Says("#texts0_31875 Sie sollten besser auf Ihre Farbeimer achten.", "Ben", "plays educational"));
				yield return StartCoroutine(c.Says("#texts0_31880 Draußen hat eins der Kinder ein riesen Graffiti an die Wand gemalt.", "Ben", "plays educational"));
				yield return StartCoroutine(c.SaysLeft("#texts0_31885 Was!?", "Worker", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_31890 Aber ich hab die Eimer doch weit weg gestellt!", "Worker", ""));
				yield return StartCoroutine(c.Says("#texts0_31895 Anscheinend nicht weit genug weg.", "Ben", "plays educational"));
				yield return StartCoroutine(c.Says("#texts0_31900 Wenn das einer der Lehrer mitbekommt...", "Ben", "plays educational"));
				yield return StartCoroutine(c.SaysLeft("#texts0_31905 Scheiße!", "Worker", "angry"));
				dialog.QuitDialog();
				sound.PlaySFX(72);
				c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Worker_34_Idle", false, false);
				c.SetHotspotState(GameObject.Find("Scene34"), "Worker", false);
				c.SetValue("MGGymProgress", 1);
			break;
			case 1:
			case 3:
				// Answers 1 and 3 play the same refusal and reopen this dialog.
				yield return StartCoroutine(c.Says("#texts0_31935 Ich muss hier dringend vorbei!", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_31940 Tut mir Leid. Wir haben strenge Order von der Schulleitung.", "Worker", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_31945 Solange hier gearbeitet wird, darf niemand diesen Bereich betreten.", "Worker", ""));
				yield return StartCoroutine(c.Says("#texts0_31950 Aber das gilt doch nur für die Kinder!", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_31955 Ich rufe die Security, wenn Sie durch gehen.", "Worker", "serious"));
				yield return StartCoroutine(c.Thinks("#texts0_31960 Das kostet zu viel Zeit. Ich muss den Kerl los werden.", "Ben", "to himself"));
				// StartDialog is started without yield, so this coroutine ends at once while the
				// reopened dialog runs on its own.
				StartCoroutine(StartDialog("SchoolGymWorker"));
			break;
			case 2:
			case 4:
				// Answers 2 and 4 switch the worker from the idle object back to the working one
				// and close the dialog, leaving the hotspot active.
				c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Worker_34_Working", true, false);
				c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Worker_34_Idle", false, false);
				dialog.QuitDialog();
			break;
			}
		}
		
		else if (dialog.dialogId == "SchoolGymBoy") {
			yield return StartCoroutine(dialog.DestroyAnswers());
			switch (answerId) {
			case 0:
			case 3:
				// AskedBoyForDanny acts as a one-time gate. On the first pass the boy points
				// toward the small hall and the flag is set to 1. On every later pass the second
				// exchange plays instead. Any value other than 1 counts as not yet asked.
				if (c.GetValue("AskedBoyForDanny")!=1) {
					yield return StartCoroutine(c.Says("#texts0_32000 Kennst du meinen Sohn, Daniel Freeman? Weißt du wo er ist?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32005 Daniel? Nö, nie gehört.", "Boy", ""));
					yield return StartCoroutine(c.Says("#texts0_32010 Weißt du dann vielleicht, wo die Klasse 2b ist?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32015 Ich glaub, die sind in der kleinen Halle. Da links.", "Boy", ""));
					c.SetValue("AskedBoyForDanny", 1);
				} else {
					yield return StartCoroutine(c.Says("#texts0_32050 Warum spielst du nicht mit den anderen?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32055 Coach Kley meint, ich soll hier bleiben bis der Unterricht um ist.", "Boy", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32060 Hab was gegessen, weil ich so hunger hatte. Der Coach hat mich erwischt.", "Boy", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32065 Ich bin ein faules Nilpferd, hat er gesagt.", "Boy", ""));
					yield return StartCoroutine(c.Thinks("#texts0_32070 Ich sollte mal ein ernstes Wörtchen mit der Schulleitung sprechen.", "Ben", ""));
				}
				// Both branches reopen SchoolGymBoy without waiting, so the player returns to the
				// same choices.
				StartCoroutine(StartDialog("SchoolGymBoy"));
			break;
			case 1:
				yield return StartCoroutine(c.Says("#texts0_32090 Kannst du mir einen Gefallen tun?", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32095 Nö, keine Lust.", "Boy", ""));
				yield return StartCoroutine(c.Says("#texts0_32100 Na schön. Wie wäre es dann mit einem Deal?", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32105 Was für einen Deal, Mister?", "Boy", ""));
				// Answer 1 moves on to the SchoolGymBoyMats dialog instead of reopening this one.
				StartCoroutine(StartDialog("SchoolGymBoyMats"));
			break;
			case 2:
			case 4:
				dialog.QuitDialog();
			break;
			}
		}
		
		else if (dialog.dialogId == "SchoolGymBoyMats") {
			yield return StartCoroutine(dialog.DestroyAnswers());
			switch (answerId) {
			case 0:
				// The branch depends on GotFoodForBoy. Without it, Ben asks what would win the boy
				// over and BoyWantsFood is set to 1. With it, the bribe is offered and
				// TheDealWasAccepted is set to 1. In both cases the same dialog restarts.
				if (c.GetValue("GotFoodForBoy")!=1) {
					yield return StartCoroutine(c.Says("#texts0_32180 Wie wär's wenn du mir sagst, wie ich dich überzeugen kann?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32185 Hmm... ein Hamburger wär cool. Oder nein, lieber ein Steak! Im Brötchen. Mit Käse! Mmmh...", "Boy", ""));
					yield return StartCoroutine(c.Says("#texts0_32190 Tut's auch was anderes zu essen?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32195 Wenn's schmeckt.", "Boy", ""));
					c.SetValue("BoyWantsFood", 1);
					StartCoroutine(StartDialog("SchoolGymBoyMats"));
				} else {
					yield return StartCoroutine(c.Says("#texts0_32225 Lässt du dich mit ein wenig Essen bestechen?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32230 Was wollen Sie dafür, Mister?", "Boy", ""));
					c.SetValue("TheDealWasAccepted", 1);
					StartCoroutine(StartDialog("SchoolGymBoyMats"));
				}
			break;
			case 1:
				// The bribe lines play here when the food is held but no deal has been accepted
				// yet, so choosing answer 1 straight away still shows the offer first.
				if (c.GetValue("GotFoodForBoy")==1 && c.GetValue("TheDealWasAccepted")!=1) {
					yield return StartCoroutine(c.Says("#texts0_32225 Lässt du dich mit ein wenig Essen bestechen?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32230 Was wollen Sie dafür, Mister?", "Boy", ""));
				}
				// Ben asks for the side opposite the wagon's current one. For example,
				// MatWagonLeft equal to 1 gives the request to push it right.
				if (c.GetValue("MatWagonLeft")==1) {
					yield return StartCoroutine(c.Says("#texts0_32250 Kannst du den Mattenwagen nach rechts schieben?", "Ben", ""));
				} else {
					yield return StartCoroutine(c.Says("#texts0_32270 Kannst du den Mattenwagen nach links schieben?", "Ben", ""));
				}
				// Without GotFoodForBoy the boy refuses and the dialog restarts; no value or
				// object changes.
				if (c.GetValue("GotFoodForBoy")!=1) {
					yield return StartCoroutine(c.SaysLeft("#texts0_32290 Und der Deal?", "Boy", ""));
					yield return StartCoroutine(c.Says("#texts0_32295 Tja... einfach nur so? Weil du ein netter Junge bist?", "Ben", ""));
					yield return StartCoroutine(c.SaysLeft("#texts0_32300 Nö.", "Boy", ""));
					StartCoroutine(StartDialog("SchoolGymBoyMats"));
				} else {
					yield return StartCoroutine(c.SaysLeft("#texts0_32320 Na schön...", "Boy", ""));
					// With the food, Lunch is taken through LooseItem on the boy's idle object.
					// GotFoodForBoy and TheDealWasAccepted then go back to 0, so a later answer 1
					// leads to the refusal path until GotFoodForBoy is 1 again.
					yield return StartCoroutine(c.LooseItem(GameObject.Find("Char_Boy_34_Idle"), "Lunch", false));
					c.SetValue("GotFoodForBoy", 0);
					c.SetValue("TheDealWasAccepted", 0);
					dialog.QuitDialog();
					// MatWagonLeft toggles between 1 and 0. From 1 it becomes 0, the boy goes back
					// to idle, and after sound 46 and a 0.5 s wait the right-hand wagon replaces
					// the left. From 0 it becomes 1, the boy is shown standing, and the left wagon
					// replaces the right. The dialog is already closed during these changes.
					if (c.GetValue("MatWagonLeft")==1) {
						c.SetValue("MatWagonLeft", 0);
						sound.PlaySFX(46);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Boy_34_Idle", true, false);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Boy_34_Standing", false, false);
						yield return new WaitForSeconds(0.5f);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Obj_34_MatWagonLeft", false, false);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Obj_34_MatWagonRight", true, false);
					} else {
						c.SetValue("MatWagonLeft", 1);
						sound.PlaySFX(46);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Boy_34_Idle", false, false);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Char_Boy_34_Standing", true, false);
						yield return new WaitForSeconds(0.5f);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Obj_34_MatWagonLeft", true, false);
						c.SetDynamicObject(GameObject.Find("Scene34"), "Obj_34_MatWagonRight", false, false);
					}
				}
			break;
			case 2:
				// Answer 2 simply closes the mats dialog, keeping any deal flags as they are.
				dialog.QuitDialog();
			break;
			}
		}
		
		else if (dialog.dialogId == "SchoolGymCoach") {
			yield return StartCoroutine(dialog.DestroyAnswers());
			switch (answerId) {
			// Answers 0 and 1 with the coach only play lines and close; neither writes a value nor
			// changes a scene object, so the gym stays blocked.
			case 0:
				yield return StartCoroutine(c.Says("#texts0_32475 Ich will auf der Stelle meinen Sohn Daniel Freeman sprechen!", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32480 Ach ja? Und ich will, dass Sie hier sofort verschwinden!", "Coach", ""));
				yield return StartCoroutine(c.Says("#texts0_32485 Bitte was?!", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32490 Sie können Ihren Sohn sehen, wenn mein Unterricht vorbei ist!", "Coach", ""));
				yield return StartCoroutine(c.Says("#texts0_32495 Hören Sie mal...", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32500 Nein! Sie hören mal! Jeden Tag kommen Eltern hier her und wollen Ihre Kinder früher abholen.", "Coach", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32505 Aber bei mir lernen die Kinder Disziplin!", "Coach", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32510 Der Unterricht ist vorbei, wenn ich es sage! Nicht früher!", "Coach", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32515 Und jetzt raus hier!", "Coach", ""));
				yield return StartCoroutine(c.Thinks("#texts0_32520 Das hat keinen Sinn.", "Ben", ""));
				dialog.QuitDialog();
			break;
			case 1:
				yield return StartCoroutine(c.Says("#texts0_32535 Ich will hier nur kurz durch.", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32540 Mit den Schuhen? Keine Chance.", "Coach", ""));
				yield return StartCoroutine(c.Says("#texts0_32545 Dann zieh ich eben meine Schuhe aus.", "Ben", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32550 Und während des Unterrichts schon gar nicht!", "Coach", ""));
				yield return StartCoroutine(c.SaysLeft("#texts0_32555 Das hier ist mein Sportunterricht und keine Bahnhofshalle!", "Coach", ""));
				yield return StartCoroutine(c.Thinks("#texts0_32560 Der Typ hat sie nicht mehr alle.", "Ben", ""));
				dialog.QuitDialog();
			break;
			case 2:
				// Answer 2 closes the coach dialog with no exchange.
				dialog.QuitDialog();
			break;
			}
		}
	}
}
