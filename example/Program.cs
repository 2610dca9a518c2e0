// The start: plays the blacksmith's weapon tutorial (TutorialScene) the way a player would.
// Usage: dotnet run --project example -- [Sword|Axe|Spear]
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

string weapon = args.Length > 0 ? args[0] : "Axe";
TutorialScene scene = new TutorialScene();

scene.Play(0.25f);
scene.Book.SendMessage("OnTriggerEnter2D", scene.ChumaCollider);
scene.Button.onClick.Invoke();
scene.Play(1);
Engine.Press("Fire1");
scene.Play(1);
scene.Choice.SendMessage("OnTriggerEnter2D", scene.ChumaCollider);
scene.Button.onClick.Invoke();
scene.Play(1);
scene.Choice.SelectWeapon(weapon);
scene.Play(2);
scene.Choice.SendMessage("OnTriggerExit2D", scene.ChumaCollider);

Console.WriteLine("Inventory: " + string.Join(", ", Inventory.instance.items.Select(item => item.name)));
Console.WriteLine("Saved weapon: " + GameSaveController.loadGameControl().Weapon);
Console.WriteLine("Action button icon: " + scene.ActionButton.GetComponent<Image>().sprite.name);
