// The editor's part, not Unity: builds the scene and plays it.
#:project ../src/Assembly-CSharp.csproj
using UnityEngine;

// Makes a named object and deactivates it, so Find skips it and Time.Tick gives it no Start or
// Update until it is activated.
GameObject Hidden(string name)
{
    GameObject hidden = new(name);
    hidden.SetActive(false);
    return hidden;
}

GameObject truck = new("truck") { tag = "truck1" };
Rigidbody body = truck.AddComponent<Rigidbody>();
Collider truckCollider = truck.AddComponent<Collider>();
HealthPlayer health = truck.AddComponent<HealthPlayer>();
health.Healthbarr = new("Healthbarr");
health.Max_health = 99;
// Parents 14 inactive children, part0 to part13, to the truck, reachable by index through
// GetChild.
for (int i = 0; i < 14; i++)
{
    Hidden("part" + i).transform.SetParent(truck.transform);
}
GameObject pointer = new("MapPointerPlayer");
Hidden("pointer0").transform.SetParent(pointer.transform);
Hidden("pointer1").transform.SetParent(pointer.transform);
GoalTrigger goal = new GameObject("goal").AddComponent<GoalTrigger>();
goal.Stones = Hidden("Stones").transform;
goal.parking = new("parking");
UITriger ui = new GameObject("UIcontroller").AddComponent<UITriger>();
ui.GameOverPanel = Hidden("GameOverPanel");
GameObject timer = Hidden("timer");
CircularProgressBar bar = timer.AddComponent<CircularProgressBar>();
bar.circularSilder = timer.AddComponent<UnityEngine.UI.Image>();
bar.time = 17;
// Activating only after the components are added makes SetActive send OnEnable to each of them.
timer.SetActive(true);

// Runs before the first Tick, so no Start has run yet; only the goal's own method is called, with
// the truck's collider as argument.
goal.SendMessage("OnTriggerEnter", truckCollider);
// Each tick runs Start once, then Update, on behaviours of active objects, and then any due Invoke
// or coroutine steps.
for (int second = 1; second <= 18; second++)
{
    Time.Tick(1);
    for (int hit = 0; hit < 3; hit++)
    {
        health.Decrease_Health();
    }
    Console.WriteLine($"{second} s: truck {truck.transform.localPosition}, stones {goal.Stones.gameObject.activeSelf}, parking {goal.parking.activeSelf}, health bar {health.Healthbarr.transform.localScale.x:F2}, timer {bar.circularSilder.fillAmount:F2}, gameover '{PlayerPrefs.GetString("gameover")}', panel {ui.GameOverPanel.activeSelf}");
}
body.constraints = RigidbodyConstraints.FreezeAll;
goal.SendMessage("OnTriggerExit", truckCollider);
Console.WriteLine($"after leaving: constraints {body.constraints}");
