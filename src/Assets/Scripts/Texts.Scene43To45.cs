using System.Collections;
using UnityEngine;

public partial class Texts : MonoBehaviour
{
	public IEnumerator Scene43Texts(GameObject hit, string action)
	{
		if (hit.transform.name == "Hotspot_43_Drawer")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_15675 In dieser Kommode befindet sich Dannys Bastelkram.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				if (this.c.GetValue("progress") == 600)
				{
					this.sound.PlaySFX(53);
					this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", true, false);
					yield return base.StartCoroutine(this.c.Says("#texts0_15710 Hm... Pinsel, Klebstoff, Schere, Papier, Stifte...", "Ben", string.Empty));
					yield return base.StartCoroutine(this.c.Says("#texts0_15715 Nichts, was ich gerade bräuchte.", "Ben", string.Empty));
					this.sound.PlaySFX(54);
					this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", false, false);
				}
				else
				{
					this.sound.PlaySFX(53);
					this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", true, false);
					if (!this.c.HasItem("Glue"))
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_15745 Der Klebstoff könnte nützlich sein.", "Ben", string.Empty));
						yield return base.StartCoroutine(this.c.AddItem(hit, "Glue", false));
					}
					else
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_15715 Nichts, was ich gerade bräuchte.", "Ben", string.Empty));
					}
					this.sound.PlaySFX(54);
					this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", false, false);
				}
			}
			else if (action == "item")
			{
				this.c.BeginCutscene("TheCarKeysAreHidden");
				yield return base.StartCoroutine(this.c.Says("#texts0_15795 Ich verstecke die Schlüssel in der Kommode.", "Ben", string.Empty));
				this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", true, false);
				yield return base.StartCoroutine(this.c.LooseItem(hit, "Carkeys", false));
				this.sound.PlaySFX(52);
				yield return base.StartCoroutine(this.c.Says("#texts0_15805 Das sollte Sarah aufhalten, damit sie nicht in ihren Tod fährt.", "Ben", string.Empty));
				this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Cupboard", false, false);
				yield return new WaitForSeconds(1f);
				this.sound.PlaySFX(61);
				this.c.SetValue("HouseTVOn", 0);
				this.c.SetValue("SarahAtHome", 0);
				this.c.DeactivateScene("Scene42");
				this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_BathroomLight", false, false);
				yield return new WaitForSeconds(0.2f);
				this.c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_43_Idle", true, false);
				yield return new WaitForSeconds(0.3f);
				yield return base.StartCoroutine(this.c.SaysLeft("#texts0_33285 Ich fahre jetzt los.", "Sarah", string.Empty));
				yield return new WaitForSeconds(0.5f);
				yield return base.StartCoroutine(this.c.Transit(GameObject.Find("Scene41"), true));
				this.SetBen_Scene41(GameObject.Find("Scene41"), 12);
				yield return new WaitForSeconds(2f);
				this.SetBen_Scene41(GameObject.Find("Scene41"), 0);
				this.c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", true, false);
				yield return new WaitForSeconds(1.5f);
				yield return base.StartCoroutine(this.c.Says("#texts0_15820 Ben, hast du irgendwo meinen Autoschlüssel gesehen?", "Sarah", string.Empty));
				yield return base.StartCoroutine(this.c.SaysLeft("#texts0_15825 Ich dachte du hättest ihn da hin gelegt.", "Ben", "innocent"));
				this.c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Door", false, false);
				this.c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Sarah_41_Idle", true, false);
				yield return base.StartCoroutine(this.c.Says("#texts0_15830 Dachte ich, aber jetzt ist er weg. Hm.", "Sarah", string.Empty));
				this.c.SetValue("WhyIsSarahSad", 0);
				yield return base.StartCoroutine(this.StartCutscene("TelephoneRing"));
				this.SetBen_Scene41(GameObject.Find("Scene41"), 4);
				this.c.SetDynamicObject(GameObject.Find("Scene41"), "Obj_41_Phone", false, false);
				this.c.SetDynamicObject(GameObject.Find("Scene41"), "Char_Perkins_41_Invisible", true, true);
				this.c.EndCutscene("TheCarKeysAreHidden");
				yield return base.StartCoroutine(this.StartCutscene("TelephoneDannyDied"));
			}
		}
		else if (hit.transform.name == "Hotspot_43_Fridge")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				this.c.BeginCutscene("LookAtTigerFridge");
				yield return base.StartCoroutine(this.c.ExtraPanel("EP_43a", true));
				yield return base.StartCoroutine(this.c.Says("#texts0_15895 Große Tiger, kleine Tiger, dicke und dünne Tiger - Dannys Lieblingsmotive.", "Ben", string.Empty));
				if (this.c.GetValue("whereIsDanny") < 5)
				{
					if (this.c.GetValue("whereIsDanny") != 1)
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_15920 Unterschrieben sind die Bilder mit 'Daniel, 2b'.", "Ben", string.Empty));
					}
					else
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_15940 Und hier steht auch, was ich wissen muss: 'Daniel, 2b'.", "Ben", string.Empty));
					}
					this.c.SetValue("whereIsDanny", 2);
				}
				yield return new WaitForSeconds(1f);
				yield return base.StartCoroutine(this.c.ExtraPanel("EP_43a", false));
				this.c.EndCutscene("LookAtTigerFridge");
			}
		}
		else if (hit.transform.name == "Hotspot_43_Rag")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_15995 Hier liegt ein frisches Geschirrtuch.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				if (this.c.GetValue("progress") == 600)
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_16030 Es gibt kein Geschirr zum Abtrocknen.", "Ben", string.Empty));
				}
				else if (this.c.GetValue("KitchenUnderWater") < 1)
				{
					if (!this.c.HasItem("Rag"))
					{
						this.sound.PlaySFX(16);
						this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_DishTowel", false, false);
						this.c.SetHotspotState(hit.transform.parent.gameObject, "Rag", false);
						yield return base.StartCoroutine(this.c.AddItem(hit, "Rag", false));
						this.c.SetValue("usedRag", 0);
						yield return base.StartCoroutine(this.c.Says("#texts0_16065 Und was mach ich jetzt damit?", "Ben", string.Empty));
					}
					else
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_16105 Ich hab schon ein Geschirrtuch.", "Ben", string.Empty));
					}
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Cupboard")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 3);
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_16155 Hab ich selbst angebracht.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				this.sound.PlaySFX(53);
				yield return base.StartCoroutine(this.c.Says("#texts0_16175 Sauberes Geschirr, Gläser und Schalen.", "Ben", string.Empty));
				this.sound.PlaySFX(54);
			}
		}
		else if (hit.transform.name == "Hotspot_43_Sink")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 3);
			if (action == "look")
			{
				if (this.c.GetValue("usedSinkWater") == 1)
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_16225 Das Wasser läuft.", "Ben", string.Empty));
				}
				else
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_16245 Ein ganz normale Spüle.", "Ben", string.Empty));
					yield return base.StartCoroutine(this.c.Says("#texts0_16250 Der Wasserhahn ist zu - wie er es sein soll, wenn keiner abwäscht.", "Ben", string.Empty));
				}
			}
			else if (action == "use")
			{
				if (this.c.GetValue("usedRag") < 1)
				{
					this.c.BeginCutscene("TurnFaucetOn");
					if (this.c.GetValue("usedSinkWater") != 1)
					{
						this.sound.PlaySFX(56);
						this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", true, false);
						yield return base.StartCoroutine(this.c.Says("#texts0_16310 Das Wasser ist jetzt an und läuft ab.", "Ben", string.Empty));
						this.c.SetValue("usedSinkWater", 1);
					}
					else
					{
						this.sound.StopSFX(false);
						this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", false, false);
						yield return base.StartCoroutine(this.c.Says("#texts0_16340 Wasserhahn ist zu.", "Ben", string.Empty));
						this.c.SetValue("usedSinkWater", 0);
					}
					this.c.EndCutscene("TurnFaucetOn");
				}
				else
				{
					this.c.BeginCutscene("TurnFaucetOn");
					yield return new WaitForSeconds(1f);
					this.c.EndCutscene("TurnFaucetOn");
					yield return base.StartCoroutine(this.HouseUnderWater(hit, action));
				}
			}
			else if (action == "item")
			{
				if (this.c.GetValue("usedSinkWater") < 1)
				{
					if (this.c.GetValue("usedRag") < 1)
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_16415 Ich verstopfe den Abfluss, aber ohne Wasser keine Überschwemmung.", "Ben", string.Empty));
						this.sound.PlaySFX(19);
						yield return base.StartCoroutine(this.c.LooseItem(hit, "Rag", false));
						this.c.SetValue("usedRag", 1);
					}
					else
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_16440 Der Abfluss ist schon verstopft.", "Ben", string.Empty));
					}
				}
				else
				{
					this.sound.PlaySFX(19);
					yield return base.StartCoroutine(this.c.LooseItem(hit, "Rag", false));
					yield return base.StartCoroutine(this.HouseUnderWater(hit, action));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Phone")
		{
			if (action == "look")
			{
				this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
				yield return base.StartCoroutine(this.UseHousePhone(action, hit.transform.parent.gameObject));
			}
			else if (action == "use")
			{
				if (this.c.GetValue("progress") == 600)
				{
					this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
					yield return base.StartCoroutine(this.UseHousePhone(action, hit.transform.parent.gameObject));
				}
				else if (this.c.GetValue("progress") < 1100)
				{
					this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
					yield return base.StartCoroutine(this.UseHousePhone(action, hit.transform.parent.gameObject));
				}
				else
				{
					this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
					this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Phone", false, false);
					this.sound.PlaySFX(58);
					yield return new WaitForSeconds(2.5f);
					this.SetBen_Scene43(hit.transform.parent.gameObject, 2);
					this.sound.PlaySFX(43);
					yield return new WaitForSeconds(2f);
					if (this.c.GetValue("SarahAtHome") == 1)
					{
						this.c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Perkins_43_Invisible", true, false);
					}
					else
					{
						this.c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_43_InvisiblePhone", true, false);
					}
					yield return base.StartCoroutine(this.UseHousePhone(action, hit.transform.parent.gameObject));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Pictures")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_16655 Bilder von unserer kleinen Familie.", "Ben", string.Empty));
				yield return base.StartCoroutine(this.c.Says("#texts0_16660 Der erste Sommer mit Danny am Meer.", "Ben", string.Empty));
				yield return base.StartCoroutine(this.c.Says("#texts0_16665 Er hatte solche Angst vor den Krabben.", "Ben", string.Empty));
			}
		}
		else if (hit.transform.name == "Hotspot_43_Bathroom")
		{
			if (action == "look")
			{
				this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
				yield return base.StartCoroutine(this.c.Says("#texts0_16705 Unser Badezimmer hat eine Glastür.", "Ben", string.Empty));
				if (this.c.GetValue("SarahAtHome") == 1)
				{
					this.SetBen_Scene43(hit.transform.parent.gameObject, 1);
					yield return base.StartCoroutine(this.c.Says("#texts0_16720 Sarah duscht gerade.", "Ben", string.Empty));
				}
			}
			else if (action == "use")
			{
				if (this.c.GetValue("SarahAtHome") == 1)
				{
					this.c.SetValue("BenTalkingWithBathroom", 1);
					this.SetBen_Scene43(hit.transform.parent.gameObject, 1);
					base.StartCoroutine(this.StartDialog("Hotspot_43_Bathroom"));
				}
				else
				{
					this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
					yield return base.StartCoroutine(this.c.Says("#texts0_16785 Sarah ist nicht da.", "Ben", string.Empty));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_43_Table")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
			yield return base.StartCoroutine(this.LookAtSarahsCalendar(action));
		}
		else if (hit.transform.name == "Hotspot_43_Exit")
		{
			this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
			if (action == "use")
			{
				yield return base.StartCoroutine(this.c.Transit(GameObject.Find("Scene41"), true));
			}
		}
		yield break;
	}

	private IEnumerator HouseUnderWater(GameObject hit, string action)
	{
		this.c.BeginCutscene("HouseUnderWater");
		this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", true, false);
		this.sound.PlaySFX(57);
		yield return new WaitForSeconds(0.5f);
		yield return base.StartCoroutine(this.c.Thinks("#texts0_16905 Das wird ne Sauerei...", "Ben", string.Empty));
		this.SetBen_Scene43(hit.transform.parent.gameObject, 0);
		yield return new WaitForSeconds(0.5f);
		this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Water", true, false);
		this.c.SetValue("KitchenUnderWater", 1);
		if (this.c.GetValue("SarahAtHome") == 1)
		{
			yield return new WaitForSeconds(0.5f);
			this.sound.PlaySFX(61);
			this.c.SetValue("HouseTVOn", 0);
			this.c.DeactivateScene("Scene42");
			this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_BathroomLight", false, false);
			yield return new WaitForSeconds(0.2f);
			this.c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Sarah_43_Idle", true, false);
			yield return new WaitForSeconds(0.3f);
			yield return base.StartCoroutine(this.c.SaysLeft("#texts0_16915 Herrje, alles nass! Ben! Wieso stehst du da rum und tust nichts? Hol einen Eimer, na los!", "Sarah", string.Empty));
			yield return base.StartCoroutine(this.c.Says("#texts0_16920 Ja.", "Ben", string.Empty));
			yield return base.StartCoroutine(this.c.SaysLeft("#texts0_16925 Jetzt kann ich Danny nicht abholen...", "Sarah", string.Empty));
			yield return base.StartCoroutine(this.c.FadeToBlack(true, 1.5f));
			yield return new WaitForSeconds(1f);
			this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Faucet", false, false);
			this.c.SetValue("usedRag", 0);
			this.c.SetValue("usedSinkWater", 0);
			this.c.SetValue("WhyIsSarahSad", 0);
			yield return base.StartCoroutine(this.c.FadeToBlack(false, 1.5f));
			yield return base.StartCoroutine(this.StartCutscene("TelephoneRing"));
			this.SetBen_Scene43(hit.transform.parent.gameObject, 2);
			this.c.SetDynamicObject(hit.transform.parent.gameObject, "Obj_43_Phone", false, false);
			this.c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Perkins_43_Invisible", true, true);
			this.c.EndCutscene("HouseUnderWater");
			yield return base.StartCoroutine(this.StartCutscene("TelephoneDannyDied"));
		}
		else
		{
			this.c.EndCutscene("HouseUnderWater");
		}
		yield break;
	}

	public IEnumerator Scene44Texts(GameObject hit, string action)
	{
		if (hit.transform.name == "Hotspot_44_FrontDoor")
		{
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17010 Die Tür zu unserem Haus.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				if (this.c.GetValue("LookedAtEntrance") != 1)
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17040 Ich geh wieder rein.", "Ben", string.Empty));
					this.c.SetValue("LookedAtEntrance", 1);
				}
				this.c.SetValue("HouseTVOn", 0);
				yield return base.StartCoroutine(this.c.Transit(GameObject.Find("Scene41"), true));
			}
		}
		else if (hit.transform.name == "Hotspot_44_House")
		{
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17095 Sarah und ich haben das Haus kurz nach Dannys Geburt gekauft.", "Ben", string.Empty));
				yield return base.StartCoroutine(this.c.Says("#texts0_17100 Vorher lebten wir in einem kleinen Appartment in der Stadt.", "Ben", string.Empty));
			}
		}
		else if (hit.transform.name == "Hotspot_44_FrontCar")
		{
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17145 Als Danny in den Kindergarten gekommen ist, haben wir uns diesen Wagen zugelegt.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				if (this.c.GetValue("progress") < 1750)
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17200 Das Auto ist verschlossen.", "Ben", string.Empty));
					if (this.c.GetValue("progress") == 600)
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_17220 Aber ich wollte ja eh heute zuhause bleiben.", "Ben", string.Empty));
					}
				}
				else
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17245 Mit dem Auto käme ich rechtzeitig zum Drachenfest.", "Ben", string.Empty));
					if (!this.c.HasItem("Carkeys"))
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_17260 Fehlt nur der Schlüssel.", "Ben", string.Empty));
					}
				}
			}
			else if (action == "item")
			{
				base.StartCoroutine(this.StartDialog("FrontCarKeys"));
			}
		}
		else if (hit.transform.name == "Hotspot_44_Garage")
		{
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17325 In der Garage steht mein Motorrad.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				this.sound.PlaySFX(63);
				yield return base.StartCoroutine(this.c.Transit(GameObject.Find("Scene45"), true));
			}
		}
		else if (hit.transform.name == "Hotspot_44_Garden")
		{
			if (action == "look")
			{
				if (this.c.GetValue("progress") == 600)
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17400 Ich könnte mal wieder den Rasen mähen.", "Ben", string.Empty));
					yield return base.StartCoroutine(this.c.Says("#texts0_17405 Aber nicht heute.", "Ben", string.Empty));
				}
				else
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17425 Sarah wollte gern ein Haus mit Garten haben. Für Danny.", "Ben", "bit sad"));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_44_Sky" && action == "look")
		{
			yield return base.StartCoroutine(this.c.Says("#texts0_17465 Der Wind frischt auf.", "Ben", string.Empty));
			if (this.c.GetValue("progress") == 600)
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17485 Das richtige Wetter um zuhause zu bleiben.", "Ben", string.Empty));
			}
		}
		yield break;
	}

	public IEnumerator Scene45Texts(GameObject hit, string action)
	{
		this.c.SetDynamicObject(hit.transform.parent.gameObject, "Char_Ben_45_Invisible", true, false);
		if (hit.transform.name == "Hotspot_45_Bike")
		{
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17550 Mein Motorrad. Kaputt, aber reparierbar.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				if (this.c.GetValue("progress") < 1700)
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17585 Mein Motorrad steht schon seit ein paar Wochen in der Garage.", "Ben", string.Empty));
					yield return base.StartCoroutine(this.c.Says("#texts0_17590 Der Benzinschlauch hat ein Loch und bisher hatte ich keinen Grund ihn zu reparieren.", "Ben", string.Empty));
				}
				else if (this.c.GetValue("bikeFixed") != 1)
				{
					if (this.c.GetValue("FirstTimeBikeUsed") < 1)
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_17630 Damit bin ich wesentlich schneller und wendiger.", "Ben", string.Empty));
						yield return base.StartCoroutine(this.c.Says("#texts0_17635 Dumm nur, dass der Benzinschlauch nen Loch hat.", "Ben", string.Empty));
					}
					else
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_17655 Der Benzinschlauch ist wieder kaputt.", "Ben", string.Empty));
						yield return base.StartCoroutine(this.c.Says("#texts0_17660 Ich hatte ihn in der anderen Zeitlinie repariert.", "Ben", string.Empty));
					}
				}
				else
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17685 Der Unfall müsste bereits stattgefunden haben.", "Ben", string.Empty));
					yield return base.StartCoroutine(this.c.Says("#texts0_17690 Ich fahre direkt zur Unfallstelle und werde versuchen, Zeit zu gewinnen.", "Ben", string.Empty));
					this.sound.PlaySFX(64);
					this.c.SetValue("IsDead", 1);
					this.c.EraseCalendarEntry(2, false);
					this.c.EraseCalendarEntry(3, false);
					this.c.EraseCalendarEntry(5, true);
					this.c.ShowCalendarEntry(4, true);
					this.c.EraseCalendarEntry(4, false);
					this.c.SetValue("bikeFixed", 0);
					this.c.SetValue("RepairKitTaken", 0);
					this.c.SetValue("BenComesFromAnOtherPageThanPage5", 1);
					this.c.SetValue("BenArrivesWithHisBike", 1);
					this.c.SetValue("FirstTimeBikeUsed", 1);
					yield return base.StartCoroutine(this.c.TransitPage(hit.transform.parent.parent.name, "Page5"));
					if (this.c.GetValue("sawTheDragon") != 1)
					{
						this.c.DeactivateScene("Scene54");
						this.c.DeactivateScene("Scene55");
					}
					yield return base.StartCoroutine(this.c.Transit(GameObject.Find("Scene53"), true));
				}
			}
			else if (action == "item")
			{
				if (this.c.GetValue("progress") < 1700)
				{
					this.c.BeginCutscene("BikeFinallyRepaired");
					base.StartCoroutine(this.c.LooseItem(hit, "Glue", false));
					yield return new WaitForSeconds(0.8f);
					yield return base.StartCoroutine(this.c.LooseItem(hit, "RepairKit", false));
					yield return base.StartCoroutine(this.c.FadeToBlack(true, 1f));
					this.sound.PlaySFX(33);
					yield return new WaitForSeconds(1f);
					yield return base.StartCoroutine(this.c.FadeToBlack(false, 3f));
					yield return base.StartCoroutine(this.c.Says("#texts0_17865 Der Kleber ist trocken. Die Benzinzufuhr ist gesichert.", "Ben", string.Empty));
					this.c.SetValue("bikeFixed", 1);
					this.c.EndCutscene("BikeFinallyRepaired");
					if (this.c.GetValue("SarahAtHome") == 1)
					{
						this.c.SetValue("bikeFixed", 0);
						yield return base.StartCoroutine(this.StartCutscene("HouseSarahSearchedBen"));
					}
				}
				else if (!this.c.HasItem("RepairKit"))
				{
					if (this.c.HasItem("Glue"))
					{
						yield return base.StartCoroutine(this.c.Says("#texts0_17810 Den Kleber hab ich, fehlt aber noch Flickzeug.", "Ben", string.Empty));
					}
				}
				else if (!this.c.HasItem("Glue"))
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17845 Der Kleber vom Flickzeug ist unbrauchbar. Ich brauche erst neuen.", "Ben", string.Empty));
				}
				else
				{
					this.c.BeginCutscene("BikeFinallyRepaired");
					base.StartCoroutine(this.c.LooseItem(hit, "Glue", false));
					yield return new WaitForSeconds(0.8f);
					yield return base.StartCoroutine(this.c.LooseItem(hit, "RepairKit", false));
					yield return base.StartCoroutine(this.c.FadeToBlack(true, 1f));
					this.sound.PlaySFX(33);
					yield return new WaitForSeconds(1f);
					yield return base.StartCoroutine(this.c.FadeToBlack(false, 3f));
					yield return base.StartCoroutine(this.c.Says("#texts0_17865 Der Kleber ist trocken. Die Benzinzufuhr ist gesichert.", "Ben", string.Empty));
					this.c.SetValue("bikeFixed", 1);
					if (this.c.GetValue("SarahAtHome") == 1)
					{
						this.c.DeactivateScene("Scene42");
						this.c.SetDynamicObject(GameObject.Find("Scene44"), "Char_Sarah_45_Invisible", true, true);
						yield return base.StartCoroutine(this.c.Shouts("#texts0_29500 Ben?", "Sarah", string.Empty));
						this.sound.PlaySFX(26);
						yield return new WaitForSeconds(0.5f);
						yield return base.StartCoroutine(this.c.Shouts("#texts0_33285 Ich fahre jetzt los.", "Sarah", string.Empty));
						this.c.SetValue("SarahAtHome", 0);
						this.sound.PlaySFX(74);
						this.c.SetDynamicObject(GameObject.Find("Scene44"), "Obj_44_CarThere", false, false);
						yield return new WaitForSeconds(2f);
						yield return base.StartCoroutine(this.c.Thinks("#texts0_29525 Das ist ihr Tod...", "Ben", "sad"));
					}
					this.c.EndCutscene("BikeFinallyRepaired");
				}
			}
		}
		else if (hit.transform.name == "Hotspot_45_Glue")
		{
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17925 Das ist nur ein kleiner Teil meines Werkzeugs.", "Ben", string.Empty));
				yield return base.StartCoroutine(this.c.Says("#texts0_17930 Das meiste habe ich in meiner Werkstatt.", "Ben", string.Empty));
			}
			else if (action == "use")
			{
				if (!this.c.HasItem("RepairKit"))
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_17950 Flickzeug... aber der Klebstoff ist komplett vertrocknet.", "Ben", string.Empty));
					this.c.SetValue("RepairKitTaken", 1);
					yield return base.StartCoroutine(this.c.AddItem(hit, "RepairKit", false));
				}
				else
				{
					yield return base.StartCoroutine(this.c.Says("#texts0_15715 Nichts, was ich gerade bräuchte.", "Ben", string.Empty));
				}
			}
		}
		else if (hit.transform.name == "Hotspot_45_Stuff")
		{
			if (action == "look")
			{
				yield return base.StartCoroutine(this.c.Says("#texts0_17925 Das ist nur ein kleiner Teil meines Werkzeugs.", "Ben", string.Empty));
				yield return base.StartCoroutine(this.c.Says("#texts0_17930 Das meiste habe ich in meiner Werkstatt.", "Ben", string.Empty));
			}
		}
		else if (hit.transform.name == "Hotspot_45_Exit" && action == "use")
		{
			yield return base.StartCoroutine(this.c.Transit(GameObject.Find("Scene44"), true));
		}
		yield break;
	}
}
