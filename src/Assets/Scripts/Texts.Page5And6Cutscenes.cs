using UnityEngine;
using System.Collections;

public partial class Texts : MonoBehaviour {
	
//SCENE 5
	public IEnumerator Page5Cutscene(GameObject scene) {
		// Runs the page 5 cutscene for whichever scene is passed in, chosen by the scene object's
		// name. A name that matches no branch, and the Scene54 and Scene55 branches, play nothing.
		// It must be started with StartCoroutine, since every step waits by yielding.
		if(scene.transform.name == "Scene51") {
//			IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=60, TRUE, FALSE

c.SetDynamicObject(scene, "Char_Ben_51_Invisible", true, false);
			
		} else if(scene.transform.name == "Scene52") {
//			IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=61, TRUE, FALSE

c.SetDynamicObject(scene, "Char_Ben_52_Invisible", true, false);
			
//			 CONDITIONAL VALUE IsDead=1; GOTO 38
if(c.GetValue("IsDead") == 1) {
 
//				SCRIPTED TEXT A=TEXT_SCENE52_38; CHARACTER A=2; mod A=2; GOTO 0

				yield return StartCoroutine(c.SaysLeft("#texts0_27395 Oh Sarah...", "Ben", "to himself"));
//				GOTO 17
} else {


//38:			SCRIPTED TEXT A=TEXT_SCENE52_1; CHARACTER A=2

				yield return StartCoroutine(c.Says("#texts0_18245 Hier ist keiner drin.", "Ben", ""));
//				SCRIPTED TEXT A=TEXT_SCENE52_2; CHARACTER A=4

				yield return StartCoroutine(c.Says("#texts0_18250 Der Fahrer muss ausgestiegen sein.", "Ben", ""));
}
//17:			 

			
		} else if(scene.transform.name == "Scene53") {
// Reset on every entry to Scene53, whatever the progress value.
c.SetValue("KitchenUnderWater", 0);
c.SetValue("usedRag", 0);

//			 CONDITIONAL VALUE progress<2000; GOTO 27
if(c.GetValue("progress") < 2000) {
  

// These two are reset only while progress is below 2000. The final branch leaves them as they are.
c.SetValue("MGGymProgress", 0);
c.SetValue("GraffitiDemolition", 0);


//				 CONDITIONAL VALUE TheKiteComesFromHeaven<=0; GOTO 18
if(c.GetValue("TheKiteComesFromHeaven") != 1) {
   

//					 CONDITIONAL VALUE progress=1200; GOTO 2
if(c.GetValue("progress") == 1200) {
    
//						 BEGIN CUTSCENE A=6

c.BeginCutscene("AtTheCrashSite1");
// Set before Ben is placed for the first crash-site cutscene. The kite branch sets the same value
// after Ben's arrival object is shown.
c.SetValue("OldCharPos", 1);
//						 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=66, TRUE, FALSE

SetBen_Scene53(scene, 1);
//						 SCRIPTED TEXT A=TEXT_SCENE53_1; CHARACTER A=2; mod A=2

						yield return StartCoroutine(c.Says("#texts0_27520 Das reinste Inferno.", "Ben", "bit stunned"));
//						 CONDITIONAL VALUE usedCarToSchool>=1; GOTO 7
if(c.GetValue("usedCarToSchool") >= 1) {
     
//							 SCRIPTED TEXT A=TEXT_SCENE53_2; CHARACTER A=2

							yield return StartCoroutine(c.Thinks("#texts0_27540 Hoffentlich hat Danny sich an der Bushaltestelle in Sicherheit gebracht und keine herum fliegenden Teile abbekommen.", "Ben", ""));
// Consumes the flag, so any later check sees 0 once Ben has had this thought.
c.SetValue("usedCarToSchool", 0);
}
//7:						 
c.SetValue("BenComesFromAnOtherPageThanPage5", 0);
// Moving progress from 1200 to 1300 keeps this cutscene from replaying. Later visits fall through
// to the >= 1700 check and the BenComesFromAnOtherPageThanPage5 check.
c.SetValue("progress", 1300);
//						 END CUTSCENE A=6

c.EndCutscene("AtTheCrashSite1");
					
//					 GOTO 4
} else if(c.GetValue("progress") >= 1700) {
  

//						 CONDITIONAL VALUE playCutscene53b<1; GOTO 4
if(c.GetValue("playCutscene53b") < 1) {
    

//							 OBJECT COMMAND DEACTIVATE A=18
c.DeactivateScene("Scene54");
//							 OBJECT COMMAND DEACTIVATE A=19
c.DeactivateScene("Scene55");

//							 CONDITIONAL VALUE BenArrivesWithHisBike=1; GOTO 3
if(c.GetValue("BenArrivesWithHisBike") == 1) {
     
}
//3:							 
c.SetValue("playCutscene53b", 1);
//4:						 
}
//					 GOTO 26
} else if(c.GetValue("BenComesFromAnOtherPageThanPage5") == 1) {
  
//						 BEGIN CUTSCENE A=8

c.BeginCutscene("AtTheCrashSite2");
// Cleared as soon as the cutscene begins, so this branch runs once for each time the flag is
// raised to 1.
c.SetValue("BenComesFromAnOtherPageThanPage5", 0);
//						 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=66, TRUE, FALSE

SetBen_Scene53(scene, 1);

//						 CONDITIONAL VALUE playCutscene53a<1; GOTO 15
if(c.GetValue("playCutscene53a") < 1) {
   
//							 SCRIPTED TEXT A=TEXT_SCENE53_3; CHARACTER A=2; mod A=2

							yield return StartCoroutine(c.Says("#texts0_27620 Was ist das für ein mieses Spiel, das da mit mir getrieben wird?", "Ben", "bit stunned"));
//							 SCRIPTED TEXT A=TEXT_SCENE53_4; CHARACTER A=2; mod A=2

							yield return StartCoroutine(c.Says("#texts0_27625 Rette ich Sarah - stirbt Danny. Rette ich Danny - stirbt Sarah!", "Ben", "bit stunned"));
//							 SCRIPTED TEXT A=TEXT_SCENE53_5; CHARACTER A=2; mod A=2

							yield return StartCoroutine(c.Says("#texts0_27630 Wie oft muss ich meine Liebsten noch sterben sehen?", "Ben", "bit stunned"));
//							 SCRIPTED TEXT A=TEXT_SCENE53_6; CHARACTER A=2; mod A=2

							yield return StartCoroutine(c.Says("#texts0_27635 Warum gelingt es mir nicht beide zu retten?", "Ben", "bit stunned"));
//							 SCRIPTED TEXT A=TEXT_SCENE53_7; CHARACTER A=2; mod A=2

							yield return StartCoroutine(c.Says("#texts0_27640 Soll ich gezwungen werden mich zu entscheiden? Sarah oder Danny? Frau oder Sohn? Das kann ich nicht!", "Ben", "bit stunned"));
//							 SCRIPTED TEXT A=TEXT_SCENE53_8; CHARACTER A=2; mod A=2

							yield return StartCoroutine(c.Says("#texts0_27645 Das ist absolut unmöglich! Es muss einen anderen Ausweg geben!", "Ben", "bit stunned"));
// playCutscene53a steps 0 -> 1 -> 2. The first visit plays the long monologue and the second the
// "too late" lines. At 2 neither dialogue branch matches, so only the cutscene begin and end and
// Ben's placement run.
c.SetValue("playCutscene53a", 1);
//						 GOTO 16
} else if(c.GetValue("playCutscene53a") == 1) {
   
//15:							 SCRIPTED TEXT A=TEXT_SCENE53_9; CHARACTER A=2; mod A=3

							yield return StartCoroutine(c.Says("#texts0_27680 Zu spät. Ich bin wieder - zu spät.", "Ben", "bitter"));
//							 SCRIPTED TEXT A=TEXT_SCENE53_10; CHARACTER A=2

							yield return StartCoroutine(c.Says("#texts0_27685 In ein paar Minuten lässt sich dieser Unfall nicht verhindern.", "Ben", ""));
//							 SCRIPTED TEXT A=TEXT_SCENE53_11; CHARACTER A=2

							yield return StartCoroutine(c.Says("#texts0_27690 Ich brauche verdammt nochmal mehr Zeit!", "Ben", ""));
// At 2 neither branch above matches again, so this dialogue plays once.
c.SetValue("playCutscene53a", 2);
}
//16:						 END CUTSCENE A=8

c.EndCutscene("AtTheCrashSite2");
					
				}
//				 GOTO 25
} else {
   
//18:				 BEGIN CUTSCENE A=9

c.BeginCutscene("AtTheCrashSite3");
//				 CALL A=PAGE5SCENE53; B=26

StartCoroutine(c.ExtraPanel("EP_55c", true));
			
				// GameObject.Find returns only active objects. These three lookups run right after
				// the ExtraPanel coroutine above has run up to its first yield, since it was
				// started without waiting. If the panel objects are not active by then, these are
				// null and the calls below throw.
				GameObject EP_55c = GameObject.Find("EP_55c_BG");

				GameObject kite = GameObject.Find("EP_55c_Kite");

				GameObject bus = GameObject.Find("EP_55c_Bus");
//				 SET OBJECT A=166; SET POSITION FLOAT 81.7, -18.6 AND MOVE SPEED 0

					bus.transform.localPosition = new Vector3(81.7f,-18.6f, 0.0f);
//				 SET OBJECT A=166; SET SCALE FLOAT 150, 160

					bus.transform.localScale = new Vector3(150,160, 1.0f);
//				 COMMAND DELAY 1

					yield return new WaitForSeconds(1);
//				 OBJECT COMMAND A=165; SET WRAP MODE

					EP_55c.animation.wrapMode = WrapMode.Loop;
//				 OBJECT COMMAND A=166; SET WRAP MODE

					bus.animation.wrapMode = WrapMode.Loop;
//				 OBJECT COMMAND A=165; PLAY ANIMATION A=5

					EP_55c.animation.Play("EP_55c_BackgroundLoop");
//				 OBJECT COMMAND A=166; PLAY ANIMATION A=6

					bus.animation.Play("EP_55c_BusIdle");

//				 OBJECT COMMAND A=167; SET OBJECT ACTIVE=0

							kite.active = false;
//				 CAMERA ZOOM MOVE TO 3.5, -2.5, FLOAT -4 SPD 1

					yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-3.5f,-2.5f,-4),1));
//				 OBJECT COMMAND DEACTIVATE A=0
c.DeactivateScene("Scene51");
//				 OBJECT COMMAND DEACTIVATE A=1
c.DeactivateScene("Scene52");

//				 OBJECT COMMAND A=167; SET OBJECT ACTIVE=1

							kite.active = true;
//				 OBJECT COMMAND A=167; PLAY ANIMATION A=7

					kite.animation.Play("EP_55c_KiteComes");
					
//				 SCRIPTED PARLOR COMMAND WaitUntilAnimationIsFinished B=167

while (kite.animation.isPlaying) {
    // Waits one frame per pass until the kite animation stops. If it is not playing at all, the
    // loop ends at once and the sound plays straight away.
    yield return null;
}
//				 OTHER COMMAND PLAY SOUND A=44; B=100; C=1

sound.PlaySFX(44);
//				 CAMERA RETURN 1.5

					StartCoroutine(c.ResetCamera(scene,1.5f));
//				 CALL A=PAGE5SCENE53; B=27

yield return StartCoroutine(c.ExtraPanel("EP_55c", false));
// With 0 this flag no longer equals 1, so the next visit to Scene53 takes the crash-site branches
// instead of replaying the kite sequence.
c.SetValue("TheKiteComesFromHeaven", 0);
// IsDead 2 sends Scene61, Scene62 and Scene64 down their Danny paths. IsDead 1 sends them down the
// Sarah paths.
c.SetValue("IsDead", 2);
//				 OTHER COMMAND CALENDAR ERASE A=2, FALSE
c.EraseCalendarEntry(2, false);
//				 OTHER COMMAND CALENDAR ERASE A=3, FALSE
c.EraseCalendarEntry(3, false);
//				 OTHER COMMAND CALENDAR ERASE A=4, TRUE
c.EraseCalendarEntry(4, true);
//				 OTHER COMMAND CALENDAR SHOW A=5, TRUE
c.ShowCalendarEntry(5, true);
//				 OTHER COMMAND CALENDAR ERASE A=5, FALSE
c.EraseCalendarEntry(5, false);
//				 END CUTSCENE A=9

c.EndCutscene("AtTheCrashSite3");
					
//				 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=86, TRUE, FALSE

c.SetDynamicObject(scene, "Char_Ben_53_Arrival", true, false);
c.SetValue("OldCharPos", 1);
}
//25:			 GOTO 1
} else {
  

				

// DontRequireReceiver means no error is raised when the ambient sound object has no PlayAmbient
// handler. The police object is looked up by name, so it must be active at this point for Find to
// return it.
c.ambientSound.SendMessage("PlayAmbient", GameObject.Find("Char_Ben_53_Invisible_Police"), SendMessageOptions.DontRequireReceiver);
//				  CAMERA ZOOM MOVE TO -3.09, 0.2, FLOAT -3.5 SPD 2

				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-3.09f,0.2f,-3.5f),2));
//				 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=67, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Ben_53_Invisible_Police", true, true);
//				 SCRIPTED TEXT A=TEXT_SCENE53_17; CHARACTER A=2; mod A=1

				yield return StartCoroutine(c.Says("#texts0_27890 So viele Menschen kehren heute zu ihren Familien zurück.", "Ben", "sad, because he doesn't"));
//				  CAMERA ZOOM MOVE TO -3.09, 0, FLOAT -10 SPD 2

				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(-3.09f,0,-10),2));
//				 COMMAND DELAY 0.5

				yield return new WaitForSeconds(0.5f);
//				 OBJECT COMMAND DEACTIVATE A=19
c.DeactivateScene("Scene55");
//				 COMMAND DELAY 0.5

				yield return new WaitForSeconds(0.5f);
//				 OBJECT COMMAND DEACTIVATE A=18
c.DeactivateScene("Scene54");
//				 COMMAND DELAY 0.5

				yield return new WaitForSeconds(0.5f);
//				 OBJECT COMMAND DEACTIVATE A=1
c.DeactivateScene("Scene52");
//				 COMMAND DELAY 0.5

				yield return new WaitForSeconds(0.5f);
//				 OBJECT COMMAND DEACTIVATE A=0
c.DeactivateScene("Scene51");
//				 COMMAND DELAY 1

				yield return new WaitForSeconds(1);
//				 MISC COMMAND SET FADER A=2; transitionSpeed=3
				StartCoroutine(c.FadeToBlack(true,3));

//				 COMMAND DELAY 3.5

				yield return new WaitForSeconds(3.5f);
//				 TRANSIT PARLOR A=332456


				yield return StartCoroutine(c.Transit(GameObject.Find("Scene61"), true));
			}

//1:			 
			
		} else if(scene.transform.name == "Scene54") {

			
		} else if(scene.transform.name == "Scene55") {
			
		}
	}

//SCENE 6
	public IEnumerator Page6Cutscene(GameObject scene) {
		// Page 6 counterpart of Page5Cutscene. Names that match no branch run nothing.
		if(scene.transform.name == "Scene61") {
// Reset on every entry to Scene61, the same as in Scene53.
c.SetValue("KitchenUnderWater", 0);
c.SetValue("usedRag", 0);
			
//			 CONDITIONAL VALUE progress<2000; GOTO 3
if(c.GetValue("progress") != 2000) {
  

//				 CONDITIONAL VALUE playedCutscene61a<=0; GOTO 1
if(c.GetValue("playedCutscene61a") != 1) {
   
//					 MISC COMMAND SET FADER A=1; transitionSpeed=3

yield return StartCoroutine(c.FadeToBlack(false,3));
//					 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=25, TRUE, FALSE

c.SetDynamicObject(scene, "Char_Pastor_61_Invisible", true, false);
//					 CONDITIONAL VALUE IsDead=1; GOTO 19
if(c.GetValue("IsDead") == 1) {
    
//						 BEGIN CUTSCENE A=12

c.BeginCutscene("61Funeral");
//						 CALL A=PAGE6ZOOMSCENE61; B=2

yield return StartCoroutine(c.Narrate(scene, "#texts0_28055 Freitag, 10 Uhr - Sarahs Beerdigung", true));
//						 SCRIPTED TEXT A=TEXT_SCENE61_P2; CHARACTER A=25

						yield return StartCoroutine(c.Says("#texts0_28060 Wir haben uns heute hier versammelt, um Sarah Freeman auf ihrem letzten Weg zu begleiten.", "Pastor", ""));
//						 SCRIPTED TEXT A=TEXT_SCENE61_P3; CHARACTER A=25

						yield return StartCoroutine(c.Says("#texts0_28065 Viel zu früh wurde sie aus dem Leben gerissen.", "Pastor", ""));
//						 SCRIPTED TEXT A=TEXT_SCENE61_P4; CHARACTER A=25

						yield return StartCoroutine(c.Says("#texts0_28070 Doch sie bleibt als Licht im Herzen von uns allen.", "Pastor", ""));
//						 SCRIPTED TEXT A=TEXT_SCENE61_P5; CHARACTER A=25

						yield return StartCoroutine(c.Says("#texts0_28075 Und ganz besonders von ihrem Ehemann Ben und ihrem kleinen Sohn Daniel.", "Pastor", ""));
//						 SET HOTSPOT STATE A=0, B=4, TRUE

						c.SetHotspotState(GameObject.Find("Scene62"), "Child", true);
//						 SET HOTSPOT STATE A=0, B=2, FALSE

						c.SetHotspotState(GameObject.Find("Scene62"), "Sarah", false);
//						 CALL A=PAGE6ZOOMSCENE61; B=255

yield return StartCoroutine(c.Narrate(scene, "#texts0_28090 ", false));
//						 TRANSIT PARLOR A=332456


						yield return StartCoroutine(c.Transit(GameObject.Find("Scene62"), true));
					
//					 GOTO 18
} else {
   
//19:						 BEGIN CUTSCENE A=12

c.BeginCutscene("61Funeral");
// This branch runs for any IsDead other than 1, so setting 2 here makes the == 2 checks in Scene62
// and Scene64 match even when IsDead was 0.
c.SetValue("IsDead", 2);
//						 CALL A=PAGE6ZOOMSCENE61; B=4

yield return StartCoroutine(c.Narrate(scene, "#texts0_28115 Freitag, 10 Uhr. Daniels Beerdigung", true));
//						 SCRIPTED TEXT A=TEXT_SCENE61_P6; CHARACTER A=25

						yield return StartCoroutine(c.Says("#texts0_28120 Wir haben uns heute hier versammelt, um Daniel Freeman auf seinem letzten Weg zu begleiten.", "Pastor", ""));
//						 SCRIPTED TEXT A=TEXT_SCENE61_P7; CHARACTER A=25

						yield return StartCoroutine(c.Says("#texts0_28125 Viel zu früh wurde er aus dem Leben gerissen.", "Pastor", ""));
//						 SCRIPTED TEXT A=TEXT_SCENE61_P8; CHARACTER A=25

						yield return StartCoroutine(c.Says("#texts0_28130 Doch er bleibt als Licht im Herzen von uns allen. Und ganz besonders von seinen Eltern Sarah und Ben.", "Pastor", ""));
//						 SET HOTSPOT STATE A=0, B=4, FALSE

						c.SetHotspotState(GameObject.Find("Scene62"), "Child", false);
//						 SET HOTSPOT STATE A=0, B=2, TRUE

						c.SetHotspotState(GameObject.Find("Scene62"), "Sarah", true);
//						 CALL A=PAGE6ZOOMSCENE61; B=255

yield return StartCoroutine(c.Narrate(scene, "#texts0_28145 ", false));
//						 TRANSIT PARLOR A=332456


						yield return StartCoroutine(c.Transit(GameObject.Find("Scene62"), true));
					
}
//18:					 
c.SetValue("playedCutscene61a", 1);
// Reset so that Scene62 plays its guests' dialogue again after this funeral.
c.SetValue("playedCutscene62a", 0);
// Arms the Danny time-travel cutscene in Scene64, which sets this back to 0 once it has run.
c.SetValue("PlayCutsceneDannyTT64a", 1);
					
//				 GOTO 2
} else {
   
//					 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=29, TRUE, FALSE

c.SetDynamicObject(scene, "Char_Ben_61_Idle", true, false);
				}
//				 GOTO 4
} else {
  

				
// Started without waiting, so the fade runs while the camera moves.
StartCoroutine(c.FadeToBlack(false,3));
//				 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=29, TRUE, FALSE

c.SetDynamicObject(scene, "Char_Sarah_61_Idle", true, false);
//				  CAMERA ZOOM MOVE TO 4.04, 2.87, FLOAT -2 SPD 2

				yield return StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(4.04f,2.87f,-2),2));
//				 CALL A=PAGE6ZOOMSCENE61; B=100

yield return StartCoroutine(c.Narrate(scene, "#texts0_28215 Freitag, 10 Uhr - Beerdigung der Jugendlichen", true));
//				 COMMAND DELAY 1

				yield return new WaitForSeconds(1);
//				 CALL A=PAGE6ZOOMSCENE61; B=101

c.SetDynamicObject(scene, "Char_Danny_61_Invisible", true, true);
//				 SCRIPTED TEXT A=TEXT_SCENE61_P15; CHARACTER A=4; mod A=1; CAST DISSOLVE 60

				yield return StartCoroutine(c.Says("#texts0_28225 Warum müssen wir denn dahin gehen?", "Danny", "unwilling"));
//				 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=29, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Sarah_61_Idle", true, true);
//				 SCRIPTED TEXT A=TEXT_SCENE61_P16; CHARACTER A=1; mod A=2; CAST DISSOLVE 60

				yield return StartCoroutine(c.SaysLeft("#texts0_28230 Drei junge Menschen sind ums Leben gekommen. Heute werden wir ihnen die letzte Ehre erweisen.", "Sarah", ""));
//				 SCRIPTED TEXT A=TEXT_SCENE61_P24; CHARACTER A=1; mod A=2; CALL A=PAGE6ZOOMSCENE61; B=255

				 StartCoroutine(c.Narrate(scene, "#texts0_28265 ", false));

				// The Narrate call just above was started without waiting, so it runs alongside
				// this line of Sarah's.
				yield return StartCoroutine(c.SaysLeft("#texts0_28235 Es ist das Einzige, was wir tun können.", "Sarah", ""));
//				 CALL A=PAGE6ZOOMSCENE61; B=102

c.SetDynamicObject(scene, "Char_Danny_61_Invisible", true, true);
//				 SCRIPTED TEXT A=TEXT_SCENE61_P17; CHARACTER A=4; mod A=1; CAST DISSOLVE 60

				yield return StartCoroutine(c.Says("#texts0_28240 Aber Papa ist doch schuld daran. Warum kommt er nicht mit?", "Danny", ""));
//				 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=29, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Sarah_61_Idle", true, true);
//				 SCRIPTED TEXT A=TEXT_SCENE61_P18; CHARACTER A=1; mod A=2; CAST DISSOLVE 60

				yield return StartCoroutine(c.SaysLeft("#texts0_28245 Er ist im Gefängnis Danny, das weißt du.", "Sarah", ""));
//				 CALL A=PAGE6ZOOMSCENE61; B=103

c.SetDynamicObject(scene, "Char_Danny_61_Invisible", true, true);
//				 SCRIPTED TEXT A=TEXT_SCENE61_P19; CHARACTER A=4; mod A=1; CAST DISSOLVE 60

				yield return StartCoroutine(c.Says("#texts0_28250 Wie lange denn noch? Blöder Papa. Wieso hat er das überhaupt gemacht?", "Danny", ""));
//				 IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=29, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Sarah_61_Idle", true, true);
//				 SCRIPTED TEXT A=TEXT_SCENE61_P20; CHARACTER A=1; mod A=2; CAST DISSOLVE 60

				yield return StartCoroutine(c.SaysLeft("#texts0_28255 Das weiß ich nicht, mein Schatz. Das weiß ich wirklich nicht.", "Sarah", ""));
//				 SCRIPTED TEXT A=TEXT_SCENE61_P22; CHARACTER A=1; mod A=3; CAST DISSOLVE 60

				yield return StartCoroutine(c.SaysLeft("#texts0_28275 Anscheinend hat er sich mit den Jugendlichen ein Wettrennen geliefert, bevor er sie von der Straße gedrängt hat.", "Sarah", "more to herself"));
//				 SCRIPTED TEXT A=TEXT_SCENE61_P23; CHARACTER A=1; mod A=3; CAST DISSOLVE 60

				yield return StartCoroutine(c.SaysLeft("#texts0_28280 Warum? Hat er sich von ihnen provozieren lassen? Das passt gar nicht zu ihm.", "Sarah", "more to herself"));
//				 SCRIPTED TEXT A=TEXT_SCENE61_P21; CHARACTER A=1; mod A=3

				yield return StartCoroutine(c.SaysLeft("#texts0_28285 Ach, Ben.", "Sarah", "more to herself"));
//				 STORYLINE PLAY AFTER A=64; B=64; C=64

c.inFinalCutscene = false;


//				 TRANSIT PARLOR A=332457


				yield return StartCoroutine(c.Transit(GameObject.Find("Scene64"), true));
			}
			
		} else if(scene.transform.name == "Scene62") {
//			 CONDITIONAL VALUE progress<2000; GOTO 8
if(c.GetValue("progress") < 2000) {
  
//				 CONDITIONAL VALUE IsDead=1; GOTO 29
if(c.GetValue("IsDead") == 1) {
   
//					 CONDITIONAL VALUE playedCutscene62a<=0; GOTO 6
if(c.GetValue("playedCutscene62a") != 1) {
    
//						 CONDITIONAL VALUE progress<1100; GOTO 19
if(c.GetValue("progress") < 1100) {
     
//							 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=64, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest1_62_Invisible", true, true);
//							 SCRIPTED TEXT A=TEXT_SCENE62_P5; CHARACTER A=64

							yield return StartCoroutine(c.SaysLeft("#texts0_28415 Ihr kleiner Sohn hat so an ihr gehangen, der Arme.", "Guest1", ""));
//							 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=65, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
//							 SCRIPTED TEXT A=TEXT_SCENE62_P10; CHARACTER A=65

							yield return StartCoroutine(c.Says("#texts0_28425 Dieser schreckliche Unfall. Sie ist mitten hinein geraten.", "Guest2", ""));
//							 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=66, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest3_62_Invisible", true, true);
//							 SCRIPTED TEXT A=TEXT_SCENE62_P13; CHARACTER A=66

							yield return StartCoroutine(c.Says("#texts0_28435 Es heißt, sie war sofort tot.", "Guest3", ""));
//							 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=65, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
//							 SCRIPTED TEXT A=TEXT_SCENE62_P11; CHARACTER A=65

							yield return StartCoroutine(c.Says("#texts0_28445 Wäre sie an dem Tag nur nicht ins Auto gestiegen, sie könnte heute noch unter uns sein.", "Guest2", ""));
//							 SCRIPTED TEXT A=TEXT_SCENE62_P6; CHARACTER A=2

							yield return StartCoroutine(c.Thinks("#texts0_28450 Warum habe ich sie gehen lassen?", "Ben", ""));
//							 SCRIPTED TEXT A=TEXT_SCENE62_P7; CHARACTER A=2

							yield return StartCoroutine(c.Thinks("#texts0_28455 Ich hätte sie vor diesem Unfall bewahren können.", "Ben", ""));
//							 END CUTSCENE A=3

c.EndCutscene("PrologFinish");
					
//					 GOTO 7
} else if(c.GetValue("playCutscene62b") < 3) {
    

//							 SCRIPTED TEXT A=TEXT_SCENE62_P12; CHARACTER A=2; mod A=1

							yield return StartCoroutine(c.Thinks("#texts0_28490 Wieder hier. Was passiert mit mir?", "Ben", "doubtful"));
//							 SCRIPTED TEXT A=TEXT_SCENE62_P16; CHARACTER A=2; mod A=1

							yield return StartCoroutine(c.Thinks("#texts0_28495 Werde ich langsam verrückt?", "Ben", "doubtful"));
// playCutscene62b steps 3 -> 4 -> 5, one step per visit. These branches are reached only when
// progress is at least 1100, because the < 1100 check comes first. At 5 nothing plays, but
// playedCutscene62a is still set.
c.SetValue("playCutscene62b", 3);
//							 END CUTSCENE A=13

c.EndCutscene("Funeral");
					
//						 GOTO 30
} else if(c.GetValue("playCutscene62b") == 3) {
    

//							 SCRIPTED TEXT A=TEXT_SCENE62_P17; CHARACTER A=2; mod A=4

							yield return StartCoroutine(c.Thinks("#texts0_28525 Das hier ist keine Einbildung, sondern Wirklichkeit.", "Ben", "resolute"));
//							 SCRIPTED TEXT A=TEXT_SCENE62_P18; CHARACTER A=2; mod A=4

							yield return StartCoroutine(c.Thinks("#texts0_28530 Irgendeine verrückte Art von Wirklichkeit.", "Ben", "resolute"));
//							 SCRIPTED TEXT A=TEXT_SCENE62_P19; CHARACTER A=2; mod A=4

							yield return StartCoroutine(c.Thinks("#texts0_28535 Ich weiß nicht, ob es ein Fluch oder ein Segen ist, aber ich werde so lange weitermachen, bis ich es herausgefunden habe.", "Ben", "resolute"));
// Next visit plays the "desperate" lines.
c.SetValue("playCutscene62b", 4);
//							 END CUTSCENE A=13

c.EndCutscene("Funeral");
					
//						 GOTO 31
} else if(c.GetValue("playCutscene62b") == 4) {
    

//							 SCRIPTED TEXT A=TEXT_SCENE62_P20; CHARACTER A=2; mod A=5

							yield return StartCoroutine(c.Thinks("#texts0_28565 Verdammt! Was muss ich tun, um das hier zu verhindern?", "Ben", "desperate"));
//							 SCRIPTED TEXT A=TEXT_SCENE62_P27; CHARACTER A=2; mod A=5

							yield return StartCoroutine(c.Thinks("#texts0_28570 Ich will das nicht nochmal erleben!", "Ben", "desperate"));
// At 5 none of these branches matches again.
c.SetValue("playCutscene62b", 5);
//							 END CUTSCENE A=13

c.EndCutscene("Funeral");
					
}
//31:123:		 
c.SetValue("playedCutscene62a", 1);
}
//				 GOTO 30
} else if(c.GetValue("IsDead") == 2) {
  
//				 CONDITIONAL VALUE playedCutscene62a<=0; GOTO 30
if(c.GetValue("playedCutscene62a") != 1) {
   
//					 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=64, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest1_62_Invisible", true, true);
//					 SCRIPTED TEXT A=TEXT_SCENE62_P1; CHARACTER A=64

						yield return StartCoroutine(c.SaysLeft("#texts0_28635 Der arme Junge. Er war ein richtiger kleiner Sonnenschein.", "Guest1", ""));
//					 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=65, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
//					 SCRIPTED TEXT A=TEXT_SCENE62_P2; CHARACTER A=65

						yield return StartCoroutine(c.Says("#texts0_28645 Seine Mutter tut mir so leid. Dieser schreckliche Unfall!.", "Guest2", ""));
//					 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=66, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest3_62_Invisible", true, true);
//					 SCRIPTED TEXT A=TEXT_SCENE62_P3; CHARACTER A=66

						yield return StartCoroutine(c.Says("#texts0_28655 Es heißt, er war sofort tot.", "Guest3", ""));
//					 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=65, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
//					 SCRIPTED TEXT A=TEXT_SCENE62_P4; CHARACTER A=65

						yield return StartCoroutine(c.Says("#texts0_28665 Wäre er an dem Tag nur nicht in den Bus gestiegen.", "Guest2", ""));
//					 IF OBJECT 14; COMMAND SET DYNAMIC OBJECT A=66, TRUE, TRUE

c.SetDynamicObject(scene, "Char_Guest3_62_Invisible", true, true);
//					 SCRIPTED TEXT A=TEXT_SCENE62_P14; CHARACTER A=66

						yield return StartCoroutine(c.Says("#texts0_28675 Auf den Straßen ist keiner mehr sicher.", "Guest3", ""));
// Set inside the IsDead 2 branch so the guests' remarks play once until Scene61 resets it to 0.
c.SetValue("playedCutscene62a", 1);

				// This ends "Funeral"; the "61Funeral" end after this block still runs on every
				// visit below progress 2000.
				c.EndCutscene("Funeral");
}
			}
//30:			 
			c.EndCutscene("61Funeral");

			//CONDITIONAL VALUE progress>=2000; GOTO 7
			} else if(c.GetValue("progress") == 2000) {

				// The page theme flag is cleared along with stopping the music before the guests
				// start whispering.
				sound.audioPlayPageTheme = false;
				sound.StopMusic(false);

				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=67, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest1_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P25; CHARACTER A=64
						yield return StartCoroutine(c.SaysLeft("#texts0_28735 Ist sie das nicht? Das ist sie doch?", "Guest1", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=68, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P26; CHARACTER A=65
						yield return StartCoroutine(c.Says("#texts0_28745 Sarah Freeman, die Frau von dem Monster, das unsere Jungen auf dem Gewissen hat!", "Guest2", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=69, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest3_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P29; CHARACTER A=66
						yield return StartCoroutine(c.Says("#texts0_28755 Dass die sich hierher traut?", "Guest3", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=70, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P30; CHARACTER A=65
						yield return StartCoroutine(c.Says("#texts0_28765 Fortjagen sollte man sie.", "Guest2", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=71, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest1_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P31; CHARACTER A=64
						yield return StartCoroutine(c.SaysLeft("#texts0_28775 Hinausprügeln!", "Guest1", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=72, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest3_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P32; CHARACTER A=66
						yield return StartCoroutine(c.Says("#texts0_28785 Gesindel!", "Guest3", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=73, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P33; CHARACTER A=65
						yield return StartCoroutine(c.Says("#texts0_28795 Herzloses Pack!", "Guest2", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=74, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest3_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P34; CHARACTER A=66
						yield return StartCoroutine(c.Says("#texts0_28805 Mörder!", "Guest3", "whispering"));
				
				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=77, TRUE, FALSE
				c.SetDynamicObject(scene, "Char_Murderer_62_Arrival", true, false);

				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=73, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Guest2_62_Invisible", true, true);
				
						//SCRIPTED TEXT A=TEXT_SCENE62_P35; CHARACTER A=65
						yield return StartCoroutine(c.Says("#texts0_28815 Mörder!!!", "Guest2", "whispering"));
				
				// The arrival object is switched with false before the touch object is set, so the
				// next pose follows it.
				c.SetDynamicObject(scene, "Char_Murderer_62_Arrival", false, false);

				//IF OBJECT 35; COMMAND SET DYNAMIC OBJECT A=78, TRUE, FALSE
				c.SetDynamicObject(scene, "Char_Murderer_62_Touch", true, false);
				
				//COMMAND DELAY 0.5
				yield return new WaitForSeconds(0.5f);
				
				//STORYLINE SET VALUE A=MurderTouch; B=1

				c.SetValue("MurderTouch", 1);
				
				//TRANSIT PARLOR A=332458
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene63"), true));
			}
			
		} else if(scene.transform.name == "Scene63") {

			// The ending runs only when progress is exactly 2000. Any other value just places Ben
			// and marks playedCutscene62a.
			if(c.GetValue("progress") == 2000) {

				// A one-second pause after the transit, before the first line.
				yield return new WaitForSeconds(1);

				// Each speaker's object is set just before their line, the same pattern as in the
				// earlier scenes.
				c.SetDynamicObject(scene, "Char_Murderer_63_Invisible", true, true);
				// The murderer speaks through SaysLeft and Sarah through Says.
				yield return StartCoroutine(c.SaysLeft("#texts0_28885 Miss Freeman?", "Murderer", ""));

				// Switches the speaker's object to Sarah for her reply.
				c.SetDynamicObject(scene, "Char_Sarah_63_Invisible", true, true);
				// Sarah's only line in this exchange.
				yield return StartCoroutine(c.Says("#texts0_28890 Ja? Wer sind Sie?", "Sarah", ""));

				// Set again because the previous line switched the speaker's object to Sarah.
				c.SetDynamicObject(scene, "Char_Murderer_63_Invisible", true, true);
				// The next three lines are the murderer's, so no object switch is needed between
				// them.
				yield return StartCoroutine(c.SaysLeft("#texts0_28895 Sagen wir, ich habe kürzlich Ihren Mann kennen gelernt...", "Murderer", ""));
				// Continues the murderer's lines.
				yield return StartCoroutine(c.SaysLeft("#texts0_28900 Er schuldet mir noch was, aber es hat keine Eile.", "Murderer", ""));
				// Last line before the camera move.
				yield return StartCoroutine(c.SaysLeft("#texts0_28905 Ich werde auch gern bei Ihnen daheim vorbei kommen und es mir selbst holen.", "Murderer", ""));

				// The camera move is started without waiting, and only 6 seconds are waited below.
				// The fade can therefore begin while the move, given 8, is still running.
				StartCoroutine(c.MoveCutsceneCameraTo(new Vector3(2.13f,-2.11f,-0.5f),8));
				// The pause during which the camera moves before the fade starts.
				yield return new WaitForSeconds(6);

				// The fade to black is awaited, so the calendar change and the page switch happen
				// behind a black screen.
				yield return StartCoroutine(c.FadeToBlack(true,2));
				// Calendar entry 1 is erased while the screen is black.
				c.EraseCalendarEntry(1, true);

				// Uses the name of the scene's parent as the page to leave. A scene with no parent
				// makes this throw a NullReferenceException.
				yield return StartCoroutine(c.TransitPage(scene.transform.parent.name, "Page7"));
				// Fades back in only after the switch to Page7 has finished.
				yield return StartCoroutine(c.FadeToBlack(false,2));

				// Needs a main camera whose parent has an Animation component with a
				// "Camera_Credits" clip.
				Camera.main.transform.parent.animation.Play("Camera_Credits");
				// Waits one frame per pass until the credits animation stops. If it never starts,
				// the loop ends at once.
				while (Camera.main.transform.parent.animation.isPlaying) {
					yield return null;
				}

				// Set after the credits and before the transit that leaves from "Page7".
				c.panel.currentPage = "Page7";
				// Cleared before the final transit, as the Scene61 ending also clears it before
				// its transit.
				c.inFinalCutscene = false;

				// Leaves the credits page for Page0.
				yield return StartCoroutine(c.TransitPage("Page7", "Page0"));
				// The "TheEnd" cutscene is ended only after the transit to Page0 has returned.
				c.EndCutscene("TheEnd");

			} else {
				// Outside the ending, visiting Scene63 counts as having played the Scene62
				// cutscene.
				c.SetValue("playedCutscene62a", 1);
				// Outside the ending, only Ben's object is shown here.
				c.SetDynamicObject(scene, "Char_Ben_63_Invisible", true, true);
			}
			
		} else if(scene.transform.name == "Scene64") {

			//CONDITIONAL VALUE progress>=2000; GOTO 8
			if(c.GetValue("progress") == 2000) {

				//COMMAND DELAY 1
				yield return new WaitForSeconds(1);
				
				//STORYLINE SET VALUE A=IsDead; B=0
				c.SetValue("IsDead", 0);
				
				//OTHER COMMAND CALENDAR ERASE A=2, TRUE
				c.EraseCalendarEntry(2, true);

				//OTHER COMMAND CALENDAR ERASE A=3, TRUE
				c.EraseCalendarEntry(3, true);

				//OTHER COMMAND CALENDAR ERASE A=4, TRUE
				c.EraseCalendarEntry(4, true);

				//OTHER COMMAND CALENDAR ERASE A=5, TRUE
				c.EraseCalendarEntry(5, true);

				//PICTURE COMMAND FAMILY PORTRAIT A=1, B=0, TRUE
				yield return StartCoroutine(c.ShowFamilyPortrait(true, 0));
				
				//COMMAND DELAY 3
				yield return new WaitForSeconds(3);
				
				//PICTURE COMMAND FAMILY PORTRAIT A=0, B=0, FALSE
				StartCoroutine(c.ShowFamilyPortrait(false, 0));
				
				//IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=79, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Ben_64_Invisible_Jail", true, true);

				//SCRIPTED TEXT A=TEXT_SCENE64_P1; CHARACTER A=2; mod A=6
				yield return StartCoroutine(c.Says("#texts0_29005 Sie sind gerettet...", "Ben", "very relieved"));
				
				//COMMAND DELAY 1
				yield return new WaitForSeconds(1);
				
				//TRANSIT PARLOR A=332461
				yield return StartCoroutine(c.Transit(GameObject.Find("Scene62"), true));

			} else {
				//IF OBJECT 10; COMMAND SET DYNAMIC OBJECT A=79, TRUE, TRUE
				c.SetDynamicObject(scene, "Char_Ben_64_Invisible", true, true);
				
				//CONDITIONAL VALUE IsDead=1; GOTO 3
				if(c.GetValue("IsDead") == 1) {
					
					//CONDITIONAL VALUE progress<1100; GOTO 2
					if(c.GetValue("progress") < 1100) {
						
						//SCRIPTED TEXT A=TEXT_SCENE64_Ben1; CHARACTER A=2
						yield return StartCoroutine(c.Says("#texts0_23725 Ich liebe dich so sehr...", "Ben", ""));
						
						//SCRIPTED TEXT A=TEXT_SCENE64_Ben2; CHARACTER A=2
						yield return StartCoroutine(c.Says("#texts0_23740 Könnte ich doch nur die Zeit zurück drehen.", "Ben", ""));
						
					//2:					
					}
					
				//GOTO 7
				} else if(c.GetValue("IsDead") == 2) {
					
					//STORYLINE SET VALUE A=playedCutscene62a; B=1

					c.SetValue("playedCutscene62a", 1);
					
					//CONDITIONAL VALUE PlayCutsceneDannyTT64a=1
					if(c.GetValue("PlayCutsceneDannyTT64a") == 1) {
						//STORYLINE BEGIN CUTSCENE A=11
						c.BeginCutscene("TimeTravel_Danny1");
						
						//CONDITIONAL VALUE LookedAtDanny<=1; GOTO 4
						if(c.GetValue("LookedAtDanny") <= 1) {
							
							//SCRIPTED TEXT A=TEXT_SCENE64_Ben8; CHARACTER A=2; CALL A=PAGE6TIMETRAVEL0; B=1
							yield return StartCoroutine(c.Says("#texts0_29070 Dieser Zeitsprung - ob er etwas mit Sarah zu tun hat?", "Ben", ""));
							
							//SCRIPTED TEXT A=TEXT_SCENE64_Ben9; CHARACTER A=2; CALL A=PAGE6TIMETRAVEL0; B=1
							yield return StartCoroutine(c.Says("#texts0_29075 Dass er nur funktioniert, wenn ich in die Augen von jemandem schaue, den ich liebe?", "Ben", ""));
							
							//SCRIPTED TEXT A=TEXT_SCENE64_Ben10; CHARACTER A=2; mod A=7; CALL A=PAGE6TIMETRAVEL0; B=1
							yield return StartCoroutine(c.Says("#texts0_29080 Dann muss es auch bei Danny funktionieren.", "Ben", "adjuratory"));
							
							//SCRIPTED TEXT A=TEXT_SCENE64_Ben11; CHARACTER A=2; mod A=7; CALL A=PAGE6TIMETRAVEL0; B=1
							yield return StartCoroutine(c.Says("#texts0_29085 Hoffentlich!", "Ben", "adjuratory"));
							
							//STORYLINE SET VALUE A=LookedAtDanny; B=2
							c.SetValue("LookedAtDanny", 2);
							
						//GOTO 3
						} else if(c.GetValue("LookedAtDanny") == 2) {
							
							//SCRIPTED TEXT A=TEXT_SCENE64_Ben14; CHARACTER A=2; mod A=7
							yield return StartCoroutine(c.Says("#texts0_29110 Das hier ist nur vorübergehend.", "Ben", "adjuratory"));
							
							//SCRIPTED TEXT A=TEXT_SCENE64_Ben15; CHARACTER A=2; mod A=7
							yield return StartCoroutine(c.Says("#texts0_29115 Danny muss nicht sterben. Ich kann es ändern.", "Ben", "adjuratory"));
							
							//STORYLINE SET VALUE A=LookedAtDanny; B=3
							c.SetValue("LookedAtDanny", 3);
							
						//3:					
						} else {
							
							//SCRIPTED TEXT A=TEXT_SCENE64_Ben16; CHARACTER A=2; mod A=8
							yield return StartCoroutine(c.Says("#texts0_29140 Ich muss ihn retten!", "Ben", "adjuratory"));
							
						}
						//STORYLINE END CUTSCENE A=11
						c.EndCutscene("TimeTravel_Danny1");

						//STORYLINE SET VALUE A=PlayCutsceneDannyTT64a; B=0

						c.SetValue("PlayCutsceneDannyTT64a", 0);
					}
				}
			}
		}
	}
}
