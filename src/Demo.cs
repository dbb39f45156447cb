/*
 * Runs a Spine battle scene and a FairyGUI card panel. Start wraps each child of the "hero" and
 * "monster" objects in a DemoHero, gives each a random target from the other side, then builds the
 * UI. Update advances every DemoHero each frame. A DemoHero walks two units toward the enemy, then
 * attacks on a random timer, and its Spine attack events make the target flash through a Hurt
 * coroutine run on the shared Demo.instance, since DemoHero is not a MonoBehaviour.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Demo : MonoBehaviour
{
    /// <summary>
    /// Set in Start; DemoHero starts and stops its coroutines through it.
    /// </summary>
    public static Demo instance;
    public List<DemoHero> heroObjs = new List<DemoHero>();
    public List<DemoHero> monsterObjs = new List<DemoHero>();

    // Start is called before the first frame update
    void Start()
    {
        instance = this;

        foreach (Transform obj in GameObject.Find("hero").transform)
        {
            heroObjs.Add(new DemoHero(obj.GetComponent<SkeletonAnimation>(), HeroType.Hero));
        }
        foreach (Transform obj in GameObject.Find("monster").transform)
        {
            monsterObjs.Add(new DemoHero(obj.GetComponent<SkeletonAnimation>(), HeroType.Monster));
        }
        foreach (var hero in heroObjs)
        {
            // The int overload of Random.Range excludes the max, so the index is 0..Count-1; this
            // needs at least one child under "monster".
            hero.Start(monsterObjs[Random.Range(0, monsterObjs.Count)]);
        }
        foreach (var hero in monsterObjs)
        {
            hero.Start(heroObjs[Random.Range(0, heroObjs.Count)]);
        }

        InitUI();


    }

    void InitUI()
    {
        // Design resolution of 1280x720 that FairyGUI scales the UI from.
        FairyGUI.GRoot.inst.SetContentScaleFactor(1280, 720);
        FairyGUI.UIConfig.defaultFont = "Font";
        FairyGUI.UIConfig.inputCaretSize = 0;
        FairyGUI.UIConfig.defaultScrollBarDisplay = FairyGUI.ScrollBarDisplayType.Visible;

        // The Lib package supplies the hero icons that the change button looks up by name.
        FairyGUI.UIPackage.AddPackage("Assets/ArmorHero/bundle/ui/Lib");
        FairyGUI.UIPackage.AddPackage("Assets/ArmorHero/bundle/ui/test");
        var p = FairyGUI.UIPackage.CreateObject("test", "CardTestPanel");
        FairyGUI.GRoot.inst.AddChild(p);

        var list = p.asCom.GetChild("list").asList;

        string[] herolist = {
            "hero1101",
            "hero1103",
            "hero1104",
            "hero2102",
            "hero2103",
            "hero2104",
            "hero2201",
            "hero2202",
            "hero2203",
            "hero3103",
            "hero3104",
            "hero3105",
            "hero3106",
            "hero4101",
            "hero4102",
            "hero4103",
            "hero4104",
            "hero4105",
            "hero4106",
            "hero4107",
            "hero5103",
            "hero5104"
        };

        // Picks one random hero per row and gives it to all five items of that row, so a row shows
        // one hero across five qualities; item i*5+j is row i, column j, e.g. i=2, j=3 is item 13.
        // It relies on the 25 items added below.
        p.asCom.GetChild("changebtn").onClick.Add(() =>
        {
            for (int i = 0; i < 5; i++)
            {
                var hero = herolist[Random.Range(0, herolist.Length)];
                for (int j = 0; j < 5; j++)
                {
                    list.GetChildAt(i * 5 + j).icon = FairyGUI.UIPackage.GetItemURL("Lib", hero);
                }
            }
        });
        // Adds 25 items; c1 takes the row index and quality the column, so item 13 gets c1=2 and
        // quality=3.
        for (int i = 0; i < 5; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                var obj = list.AddItemFromPool().asCom;
                obj.GetController("c1").selectedIndex = i;
                obj.GetController("quality").selectedIndex = j;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        foreach (var hero in heroObjs)
        {
            hero.Update();
        }
        foreach (var hero in monsterObjs)
        {
            hero.Update();
        }
    }


    public enum HeroType
    {
        Hero,
        Monster
    }

    public class DemoHero
    {
        SkeletonAnimation animation;
        /// <summary>
        /// Seconds left until this unit's next attack.
        /// </summary>
        float timecounting;
        DemoHero targetHero;

        HeroType heroType;
        /// <summary>
        /// Position where the unit stops walking and starts fighting.
        /// </summary>
        Vector3 targetPos;
        MaterialPropertyBlock mpb;
        IEnumerator hurt;
        public DemoHero(SkeletonAnimation skeleton, Demo.HeroType herotype)
        {
            this.animation = skeleton;
            this.heroType = herotype;
            skeleton.state.Event += State_Event;
            mpb = new MaterialPropertyBlock();
            // Changes to mpb only reach the renderer when passed to SetPropertyBlock again, which
            // Hurt does after each change.
            skeleton.GetComponent<MeshRenderer>().SetPropertyBlock(mpb);
        }

        private void State_Event(Spine.TrackEntry trackEntry, Spine.Event e)
        {
            var n = e.Data.Name;
            if (n == "atk" || n == "attack1")
            {
                // Stops the target's running flash, so its reset can't cut the new one short.
                if (targetHero.hurt != null)
                    Demo.instance.StopCoroutine(targetHero.hurt);
                // Keeping the enumerator lets the next hit stop this flash.
                targetHero.hurt = targetHero.Hurt();
                Demo.instance.StartCoroutine(targetHero.hurt);
            }
        }

        public void Start(DemoHero target)
        {
            this.targetHero = target;
            // Heroes stop two units right of their start and monsters two units left, e.g. a hero
            // at (-5,0,0) stops at (-3,0,0); the 1 to 6 second timer staggers first attacks.
            targetPos = animation.transform.position + (heroType == HeroType.Hero ? (Vector3.right * 2) : (Vector3.left * 2));
            timecounting = Random.Range(1f, 6f);
        }

        public void Update()
        {
            // At 2 units per second the two-unit walk takes about a second; the 0.1 tolerance
            // keeps the unit from jittering around the exact point.
            if (Vector3.Distance(animation.transform.position, targetPos) > 0.1f)
            {
                var v = (targetPos - animation.transform.position).normalized;
                animation.transform.position += v * Time.deltaTime * 2f;
                // Only heroes switch to the run animation while moving.
                if (heroType == HeroType.Hero)
                    SetAnimation("run", true);
            }
            else
            {
                this.timecounting -= Time.deltaTime;
                if (timecounting <= 0)
                {
                    if (heroType == HeroType.Hero)
                    {
                        animation.state.SetAnimation(0, "attack", false);
                        // The attack plays once and the looping idle is queued with no delay to
                        // follow it.
                        animation.state.AddAnimation(0, "idle", true, 0);
                    }
                    else
                    {
                        animation.state.SetAnimation(0, "attack1", false);
                        animation.state.AddAnimation(0, "idle", true, 0);
                    }

                    // Next attack comes 3 to 7 seconds later.
                    timecounting = Random.Range(3f, 7f);
                }
                else
                {
                    // Only a finished walk is swapped for idle, so a running attack isn't cut off.
                    if (animation.state.GetCurrent(0).Animation.Name == "run")
                        SetAnimation("idle", true);
                }
            }
        }

        public IEnumerator Hurt()
        {
            // Fill phase of 0.5 for 0.2 seconds, then back to 0.
            mpb.SetFloat("_FillPhase", 0.5f);
            animation.GetComponent<MeshRenderer>().SetPropertyBlock(mpb);
            yield return new WaitForSeconds(0.2f);
            mpb.SetFloat("_FillPhase", 0);
            animation.GetComponent<MeshRenderer>().SetPropertyBlock(mpb);
        }

        void SetAnimation(string n, bool loop)
        {
            // Update calls this every frame and SetAnimation restarts the clip, so without this
            // check a looping run would restart each frame.
            if (this.animation.state.GetCurrent(0).Animation.Name != n)
            {
                this.animation.state.SetAnimation(0, n, loop);
            }
        }
    }

}
