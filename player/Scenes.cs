/*
 * Builds each scene's objects in code for Engine.Load. Build resets the name tables, creates the
 * scripts for the requested scene, and returns false for an unknown scene so the engine can report
 * it. Objects come only from Get, which follows aliases and reuses one object per name, so every
 * reference to a name meets the same GameObject. Scene code first declares aliases, array sizes
 * and hidden objects, then adds scripts, then calls Wire. Wire fills each still-null public field
 * of the scripts through Value. Anything set by hand before Wire is kept, and Get calls after Wire
 * find the objects Wire made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, built in code in place of scene files. Objects are named after the fields that
/// refer to them, so the same field name in several scripts means the same object; a scene's
/// aliases ("Device.field=object") say where one object goes by two names or two by one.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The assembly holding the scene scripts; Wire fills fields only of types from it, and
    /// Experiment looks up its classes by name.
    /// </summary>
    static readonly Assembly Scripts = typeof(UILogin).Assembly;
    /// <summary>
    /// Objects keyed by final name for the scene being built; Build replaces the table, so names
    /// never carry over between scenes.
    /// </summary>
    static Dictionary<string, GameObject> built;
    /// <summary>
    /// Maps a name, or an "owner.field" key, to the object name to use instead; Get follows only
    /// one hop.
    /// </summary>
    static Dictionary<string, string> aliases;
    /// <summary>
    /// Element counts for GameObject arrays and lists, keyed by the name the field resolves to; a
    /// name with no entry gives an empty array.
    /// </summary>
    static Dictionary<string, int> sizes;

    /// <summary>
    /// Takes an int index or a scene name; ToString lets both match the same cases, so
    /// Engine.Load(0) at start and the command load 0 both reach Login.
    /// </summary>
    public static bool Build(object scene)
    {
        built = new Dictionary<string, GameObject>();
        aliases = new Dictionary<string, string>();
        sizes = new Dictionary<string, int>();
        switch (scene.ToString())
        {
            case "0": Login(); return true;
            case "1": Menu(); return true;
            // Image becomes a child of the UIMain script's object, so hiding that object also
            // hides Image through activeInHierarchy.
            case "UIMain":
                var image = Get("Image");
                image.AddComponent<RectTransform>();
                image.AddComponent<Image>();
                image.transform.parent = Script<UIMain>("UIMain").transform;
                return true;
            case "UserLevel":
                foreach (var t in new[] { typeof(ExcelEPPlus), typeof(ExcelNPOI), typeof(ExcelRead) })
                {
                    // The "text" field of each Excel script resolves to the script's own object,
                    // not to one shared object named text.
                    aliases[t.Name + ".text"] = t.Name;
                    Script(t, t.Name);
                }
                Wire();
                return true;
            case "Galvitec_TBS":
                // Arguments in order: class prefix, manager object name, device classes, how many
                // of them fill obj[], aliases, and objects that start hidden.
                Experiment("TBS", "tbs", "JiaShui JiaMei JiaoBan JiLiaoBeng QuYang GuoLv ShaoHui", 7,
                    "JiLiaoBeng.shuiLiuPanel=LiuLiangChangePanel UICtrl.quYangPen=pen UICtrl.miDuImage1=miDu1 " +
                    "UICtrl.miDuImage2=miDu2 JiaoBan.jianTou=JianTou JiLiaoBeng.jianTou=jianTou1",
                    "miDuChangePanel LiuLiangChangePanel liZi liZi1 liZi2 miDu1 miDu2 xiaoTong pen JianTou jianTou1 " +
                    "tongNeiShui tongNeiMei yangPen yangPen2 miduImage miduImage1 pen1 jiaoBan floorButton " +
                    "exitPanel againPanel returnPanel imageBg");
                // m_Camera and p get no BoxCollider, so the Devices list that follows leaves them
                // out.
                Floor();
                // Devices are the objects holding a BoxCollider, which Experiment gives only to
                // device objects; each device also gets a ShowName script.
                foreach (var device in Devices()) Script<ShowName>(device).name = device;
                Script<LookAt>("imageBg");
                Wire();
                return true;
            case "Galvitec_ZJXLQ":
                Experiment("ZJXLQ", "zjxlq", "JiaShui JiaMei JiaJieZhi JiaoBan JiLiaoBeng FaMen QuYang GanZao ShaoHui", 9, "",
                    "liuLiangPanel cam liZi1 liZi2 liZi3 liZi4 can mei jingMeiPan2 weiMeiPan2 jingMeiPan3 weiMeiPan3 " +
                    "JianTou floorButton exitPanel againPanel returnPanel xiTongPanel");
                // Added before Wire, so a Button field resolving to caoZuoButton receives this
                // same component instead of a new one.
                Get("caoZuoButton").AddComponent<Button>();
                Floor();
                Wire();
                return true;
            case "Galvitec_FXZ":
                // The alias XunHuanBeng.light=XunHuanBeng.light gives that script's light field
                // its own object, apart from the light object other scripts share; both start
                // hidden.
                Experiment("FXZ", "fxz", "JiaShui JiaMei JiaoBanJi BuShouJi QiPaoJi JiLiaoBeng XunHuanBeng GuoLvGanZao ShaoHui", 8,
                    "XunHuanBeng.light=XunHuanBeng.light XunHuanBeng.jianTou=jianTou2",
                    "BuShouJi.name QiPaoJi.name guoLvPen light XunHuanBeng.light deng shuiZhu1 jianTou2 jianTou liZi " +
                    "xiTongPanel exitPanel againPanel returnPanel yaoJiPanel yaLiPanel cam xunHuanShuiZhu");
                Get("caoZuo").AddComponent<Button>();
                Wire();
                return true;
            case "Galvitec_FBSF":
                Experiment("FBSF", "fbsf", "JiaShui ZongKaiGuan Run FaMen JiaMei_5 YaoJi YaoJi2 FangPen KuoBan LuoCao GuoLv " +
                    "ChePen_24 GanZao ShaoHui", 13, "UICtrl.camera_F=cam_F",
                    "cao a pen pen2 zi xiTongPanel exitPanel againPanel returnPanel huifenxuanze camera_taicheng " +
                    "camera_yaoji YaoJi.name YaoJi2.name cam_CaoNiu cam_Fa cam_KuoBan cam_ZongKaiGuan");
                Wire();
                return true;
            case "Galvitec_DJS":
                // Set before Experiment and Wire, so a GameObject array resolving to kuang gets
                // kuang0 to kuang5; Experiment adds obj without clearing other sizes.
                sizes["kuang"] = 6;
                Experiment("DJSFX", "djs", "YanMo DiZhong JiaKuangJiang JiaYaoJi KaiQiFuXuanJi KaiQiFuXuanJi2 WeiMeiCao " +
                    "XinJingXuanJiaKuangJiang JiaKuangJiang_QianTongJiangXuan QianTongZhongKuangCao QianTongFenLiJiaKuangJiang GuoLv", 10,
                    "QianTongZhongKuangCao.QianTongFenLiCao=qianTongFenLiCao KaiQiFuXuanJi.weiMeiCao=WeiMeiCao " +
                    "KaiQiFuXuanJi2.qianTongZhongKuangCao=QianTongZhongKuangCao",
                    "shuoMingImage pen2 pen3 pen4 pen5 pen6 xinZhongKuangCao name1 name2 pen7 pen8 pen9 pen10 qianJingKuangCao " +
                    "WeiMeiCao.name KaiQiFuXuanJi2.name QianTongZhongKuangCao.name qianTongFenLiCao xiTongPanel exitPanel " +
                    "againPanel returnPanel YaoJiChangePanel jiaKuangJiang");
                Wire();
                return true;
            case "Galvitec_LQMD":
                // The pen and mei arrays get eight elements each, pen0 to pen7 and mei0 to mei7,
                // the same objects the hidden list deactivates.
                sizes["pen"] = sizes["mei"] = 8;
                // Names of the choice objects, used both in the hidden list and, in this order,
                // for ChengZhong's aaa list.
                var choices = "zhiliang50_25 zhiliang25_13 zhiliang13_6 zhiliang6_3 zhiliang3_05 huifen50_25_30 huifen50_25_506 " +
                    "huifen25_13_16 huifen25_13_26 huifen25_13_15 huifen13_6_8 huifen13_6_136 huifen13_6_144 huifen6_3_4 " +
                    "huifen6_3_65 huifen3_05_2 huifen3_05_34 huifen3_05_4";
                Experiment("LQMD", "lqmd", "ChengZhong ChongXiMeiYang GuoLvMeiNi LaoFuChen GanZao PoSui ShaoHui", 7,
                    "UICtrl.liJiPanel=panel_miduxuanze LaoFuChen.jianTuo=jianTou", choices + " can liZi tong panel_miduxuanze " +
                    "jianTou xiTongPanel exitPanel againPanel returnPanel pen0 pen1 pen2 pen3 pen4 pen5 pen6 pen7 " +
                    "mei0 mei1 mei2 mei3 mei4 mei5 mei6 mei7");
                // Set before Wire, which skips non-null fields, so aaa keeps this order instead of
                // being looked up by name.
                Get("ChengZhong").GetComponent<Galvitec_LQMD_ChengZhong>().aaa = choices.Split(' ').Select(Get).ToList();
                Wire();
                return true;
            case "Galvitec_NHSY":
                // For i from 1 to 4, adds aliases such as JiaMei2.mei1=meiyang1 for JiaMei2,
                // JiaMei3 and JiaMei4, so the three scripts share one set of sample objects.
                var same = "";
                for (int i = 1; i <= 4; i++)
                    foreach (var device in new[] { "JiaMei2", "JiaMei3", "JiaMei4" })
                        same += $" {device}.mei{i}=meiyang{i} {device}.meilidu{i}=meiYangLiDu{i} {device}.meikg{i}=meiYangZhongLiang{i}";
                Experiment("NHSY", "nhsy", "JiaMei1 JiaMei2 JiaMei3 JiaMei4 JiaShui RunButton DaoChuMeiYang ShaiFen HongGan ChengZhong ShaoHui", 11,
                    same + " ChengZhong.zhuanTong=niHuaJi ChengZhong.zhuanTong1=niHuaJi1 ChengZhong.zhuanTong2=niHuaJi2 " +
                    "ChengZhong.zhuanTong3=niHuaJi3", "meiyang1 meiyang2 meiyang3 meiyang4 meiYangLiDu1 meiYangLiDu2 " +
                    "meiYangLiDu3 meiYangLiDu4 meiYangZhongLiang1 meiYangZhongLiang2 meiYangZhongLiang3 meiYangZhongLiang4 " +
                    "niHuaJi1 niHuaJi2 niHuaJi3 timeTiShi_5 timeTiShi_15 timeTiShi_25 timeTiShi_30 xiTongPanel exitPanel " +
                    "againPanel returnPanel meiYangChengQuPanel meiYanG_1 meiYanG_2 meiYanG_3 meiYanG_4");
                Wire();
                return true;
            case "Galvitec_TT":
                // Arrays resolving to btn get eleven elements, btn0 to btn10.
                sizes["btn"] = 11;
                Experiment("TT", "tt", "QiDongTiaoTaiJi TongShuiAnNiu JiaMei XuanMei HongGan ChengZhong ShaoHui", 7,
                    "moive_Plane.movie=moive_Plane", "jingmei zhongmei ganshi jingmeiname zhongmeiname ganshiname moive_Plane " +
                    "liZi liZi2 liZi3 pinLvPanel zhenFuPanel canShuTiaoZheng cam_PinLv t_Canvas cam_ZhenFu meiYangChengQu " +
                    "luRuShuJu xiTongPanel exitPanel againPanel returnPanel mei jianTou jianTou2");
                // time is set before Wire; the alias moive_Plane.movie=moive_Plane makes this
                // script's movie field resolve to its own object.
                Script<Galvitec_TT_Moive_FanGun>("moive_Plane").time = 20;
                // Gives zhenFu's Animation a clip named Take 001 lasting 3 seconds, since an
                // Animation starts with no clips.
                Get("zhenFu").GetComponent<Animation>().clips["Take 001"] = new AnimationState { length = 3 };
                Get("canShuTiaoZhengButton").AddComponent<Button>();
                Wire();
                // Runs after Wire, so Get finds btn0 to btn10 already made from sizes and only
                // adds the Button.
                for (int i = 0; i < 11; i++) Get("btn" + i).AddComponent<Button>();
                // Links each input to its Text for i = 1 to 8 and kinds r and a: y_input_r1 to
                // y_r1, y_input_a1 to y_a1, and so on.
                for (int i = 1; i <= 8; i++)
                    foreach (var kind in new[] { "r", "a" })
                        Get("y_input_" + kind + i).GetComponent<InputField>().textComponent = Get("y_" + kind + i).GetComponent<Text>();
                return true;
            default:
                // An unknown scene builds nothing; Engine.Load then keeps the old objects and
                // prints that the scene couldn't be loaded.
                return false;
        }
    }

    /// <summary>
    /// Scene 0: UILogin and newTools on objects of the same names, with their fields wired by name.
    /// </summary>
    static void Login()
    {
        Script<UILogin>("UILogin");
        Script<newTools>("newTools");
        Wire();
    }

    static void Menu()
    {
        // Eight menu buttons, btn0 to btn7, for a GameObject array field named btn.
        sizes["btn"] = 8;
        Script<SceneChangeUICtrl>("SceneChangeUICtrl");
        Wire();
        // Runs after Wire so the buttons exist. Each button sits 100 units further along x and
        // gets a ShowImage_Name tied to its hidden label text_Name i. Only btn0 starts with an
        // enabled Button.
        for (int i = 0; i < 8; i++)
        {
            var button = Get("btn" + i);
            button.transform.position = new Vector3(100 * i, 0, 0);
            button.AddComponent<ShowImage_Name>().text_Name = Get("text_Name" + i);
            button.AddComponent<Button>().enabled = i == 0;
            Get("text_Name" + i).SetActive(false);
        }
    }

    /// <summary>
    /// An experiment scene: the manager object, the device objects (each script with OnMouseDown,
    /// named after its class without the prefix) of which the manager's obj[] holds the first
    /// objCount, the UICtrl, and the movie with PlayMovie.
    /// </summary>
    static void Experiment(string prefix, string manager, string devices, int objCount, string alias, string hidden)
    {
        // Each alias is "key=object"; a later pair with the same key overwrites an earlier one.
        foreach (var pair in alias.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            aliases[pair.Split('=')[0]] = pair.Split('=')[1];
        var names = devices.Split(' ');
        sizes["obj"] = objCount;
        // obj0 up to obj(objCount-1) alias to the first device names, so the manager's obj array
        // holds the device objects: for TBS with 7, obj0 is JiaShui and obj6 is ShaoHui.
        for (int i = 0; i < objCount; i++) aliases["obj" + i] = names[i];
        // Script classes are found as Galvitec_prefix_name, so Galvitec_TBS_JiaShui goes on the
        // object JiaShui.
        Script(Scripts.GetType("Galvitec_" + prefix + "_MainManage"), manager);
        foreach (var name in names)
        {
            var device = Script(Scripts.GetType("Galvitec_" + prefix + "_" + name), name).gameObject;
            // The collider lets a click reach the device and marks it for Devices.
            device.AddComponent<BoxCollider>();
        }
        Script(Scripts.GetType("Galvitec_" + prefix + "_UICtrl"), "UICtrl");
        Script<PlayMovie>("movie");
        // The movie starts hidden; Engine.Awake skips inactive objects, so PlayMovie gets no Awake
        // until the movie is shown.
        Get("movie").SetActive(false);
        // Hidden objects are created and deactivated before Wire, which then hands these same
        // inactive objects to fields of those names.
        foreach (var name in hidden.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            Get(name).SetActive(false);
    }

    /// <summary>FloorChange on the scene's camera, p a second position above it.</summary>
    static void Floor()
    {
        Script<FloorChange>("m_Camera");
        Get("p").transform.position = new Vector3(0, 10, 0);
    }

    static IEnumerable<string> Devices()
    {
        // A list snapshot, so callers can add components while going through it.
        return built.Values.Where(o => o.GetComponent<BoxCollider>() != null).Select(o => o.name).ToList();
    }

    static T Script<T>(string objectName) where T : Component
    {
        return (T)Script(typeof(T), objectName);
    }

    static Component Script(Type type, string objectName)
    {
        return Get(objectName).AddComponent(type);
    }

    /// <summary>The object of that name, made with the engine components the scripts look up.</summary>
    static GameObject Get(string name)
    {
        // One alias hop, then the cache, so every reference to a name returns the same object.
        if (aliases.TryGetValue(name, out var other)) name = other;
        if (built.TryGetValue(name, out var o)) return o;
        o = new GameObject(name);
        // Every object carries these components, so a script looking up one of them on any scene
        // object finds it.
        o.AddComponent<Animator>();
        o.AddComponent<Animation>();
        o.AddComponent<ParticleSystem>();
        o.AddComponent<SpectrumController>();
        o.AddComponent<HighlightableObject>();
        built[name] = o;
        return o;
    }

    /// <summary>Sets every public field of the scripts to the object its name (or alias) gives.</summary>
    static void Wire()
    {
        // Only components from the scripts' assembly are wired. The loop runs over a snapshot
        // because Value creates objects and components during it.
        foreach (var script in built.Values.ToList().SelectMany(o => o.Components).Where(c => c.GetType().Assembly == Scripts).ToList())
        {
            var owner = script.gameObject.name;
            foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Fields declared in engine base classes are left alone, and so are fields already
                // set, which keeps values assigned before Wire.
                if (field.DeclaringType.Assembly != Scripts || field.GetValue(script) != null) continue;
                // Resolution order: an owner.field alias first, then a field called name maps to
                // owner.name so each script gets its own, then the bare field name shared by all
                // scripts; so in TBS JiLiaoBeng's jianTou becomes jianTou1.
                var name = aliases.TryGetValue(owner + "." + field.Name, out var alias) ? alias
                    : field.Name == "name" ? owner + ".name" : field.Name;
                var value = Value(field.FieldType, name);
                // Types Value can't supply keep their default.
                if (value != null) field.SetValue(script, value);
            }
        }
    }

    /// <summary>
    /// A GameObject field gets the object. A component field gets that object's component of the
    /// type, added if missing. Other UnityEngine.Object types get a new instance named after the
    /// field. GameObject arrays and lists get name0, name1 and so on up to sizes[name]. Any other
    /// type gives null.
    /// </summary>
    static object Value(Type type, string name)
    {
        if (type == typeof(GameObject)) return Get(name);
        if (typeof(Component).IsAssignableFrom(type))
        {
            var o = Get(name);
            return o.GetComponent(type) ?? o.AddComponent(type);
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            var asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        if (type != typeof(GameObject[]) && type != typeof(List<GameObject>)) return null;
        // A name with no size gives zero elements.
        sizes.TryGetValue(name, out var size);
        var objects = Enumerable.Range(0, size).Select(i => Get(name + i)).ToArray();
        return type.IsArray ? (object)objects : objects.ToList();
    }
}
