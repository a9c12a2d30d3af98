/*
 * Builds and keeps the Unity GameObjects for the local player's avatar, an opponent avatar, a
 * match ball and UI preview items, all through one lazily created instance. Each avatar has its
 * own BuildAvatarCharacter, which is constructed on the first call and rebuilt in place on later
 * calls; its skeleton is cached as that player's object. MyPlayer and OppPlayer assemble a whole
 * outfit from EquipManager facades and, unless gloves are to be shown, swap the equipped gloves
 * for a default glove model that uses the skin texture. The *Changed methods layer single
 * equipment ids over that outfit, and OppPlayerHeadReset replays the last OppPlayer arguments, so
 * a full build must come first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using SelveNo;

public class EntityGenerator
{
    /// <summary>
    /// Created by the first MyPlayer call and reused afterwards. MyPlayerChanged and
    /// SetDefaultHander dereference it, so they need MyPlayer to have run.
    /// </summary>
    private BuildAvatarCharacter _myBuild = null;
    private GameObject ball = null;
    private GameObject _myPlayer = null;
    /// <summary>
    /// The previous ball, which Ball deactivates before destroying.
    /// </summary>
    private GameObject toDestroyBall;
    /// <summary>
    /// Gender given to the last MyPlayer call. SetDefaultHander uses it to pick the default glove
    /// model.
    /// </summary>
    private bool myMale = default(bool);
    /// <summary>
    /// These four fields hold the last arguments given to OppPlayer, and OppPlayerHeadReset passes
    /// them back in.
    /// </summary>
    private List<EquipingData> oppEquipingDatas = null;
    private UsingBaseFacade oppBasefacade = null;
    private bool oppMale = default(bool);
    private HomeType oppType;
    private BuildAvatarCharacter _oppBuild = null;
    private GameObject _oppPlayer = null;
    private bool xx;
    /// <summary>
    /// Preview instances for UI. Each new request destroys the old instance first, so at most one
    /// of each kind exists.
    /// </summary>
    private GameObject itemBall;
    private GameObject itemGloves;

    /// <summary>
    /// Private, so the only instance comes from Instance.
    /// </summary>
    private EntityGenerator() { }

    /// <summary>
    /// Returns the cached avatar unless none exists yet or reload is true. Otherwise it gathers the
    /// current facades for the home type, builds or rebuilds the skeleton, and adds default gloves
    /// when showGloves is false.
    /// </summary>
    public GameObject MyPlayer(HomeType type, bool male, bool reload = false, bool showGloves = false) {
        myMale = male;
        if (_myPlayer == null || reload) {
            List<Facade> facades = EquipManager.Instance.GetCurrentPlayerFacades(type);
            Facade glovesFacade = null;
            // Needs a SKIN_COLOR facade in the list, because its texture becomes the glove texture
            // so that the hands match the skin.
            if(!showGloves && facades!=null){
                Facade skinFacade =  facades.Find(o=>o.part == FacadePart.SKIN_COLOR);
                string[] glovesModelNames= Facade.GetDefaultModelName(FacadePart.GLOVES, myMale);
                glovesFacade = new Facade();
                glovesFacade.part = FacadePart.GLOVES;
                glovesFacade.model = glovesModelNames[0];
                glovesFacade.texture = skinFacade.texture;
                //facades滤掉gloves
                facades = facades.FindAll(o=>o.part!= FacadePart.GLOVES);
            }
            // The first call constructs the builder with the skeleton resource. Later calls
            // rebuild it in place, and when the facade list is null the previous outfit stays as
            // it is.
            if (_myBuild == null)
            {
                if (facades == null)
                {
                    _myBuild = new BuildAvatarCharacter("CharacterCustomization/Skeleton", "Bip01", "bonesConfiger", null, male);
                }
                else
                {
                    _myBuild = new BuildAvatarCharacter("CharacterCustomization/Skeleton", "Bip01", "bonesConfiger", facades.ToArray(), male);
                }
            }
            else
            {
                if (facades != null)
                {
                    _myBuild.Build(facades.ToArray(), male, true);
                }
            }
            if (glovesFacade != null)
            {
                // Added after the build because the equipped gloves were filtered out of the
                // facade list above.
                _myBuild.ReplacePart(glovesFacade, false);
            }
            _myPlayer = _myBuild.skeleton;
        }
        return _myPlayer;
    }

    /// <summary>
    /// Replaces any existing ball. The old one is hidden at once because GameObject.Destroy only
    /// takes effect at the end of the frame. The new ball is built from the first facade of the id,
    /// or from the default ball when the id has no facades.
    /// </summary>
    public GameObject Ball(uint id){
        if(ball!=null){
            toDestroyBall = ball;
            toDestroyBall.gameObject.SetActive(false);
            GameObject.Destroy(ball);
        }
        
        List<Facade> facades = EquipManager.Instance.GetFacade(id);
        Facade ballFacade;
        if(facades==null || facades.Count <=0){
            ballFacade =null;
        }
        else{
            ballFacade = facades[0];
        }
        ball = BuildBall(ballFacade);
        ball.name = "ball";
        return ball;
    } 

    /// <summary>
    /// With no facade, it uses the default model and texture names joined to the ball folders and
    /// replaces no materials. Otherwise the facade supplies the model, texture and material paths.
    /// Materials are replaced first, then texture i is applied with index i.
    /// </summary>
    private GameObject BuildBall(Facade facade) {
        string ballPath = string.Empty;
        string[] ballTexPath, ballMatPath = null;
        if(facade==null){
            ballPath = Facade.GetModelPath(FacadePart.BALL) + Facade.GetDefaultModelName(FacadePart.BALL, false)[0];
            ballTexPath = Facade.GetDefaultTexName(FacadePart.BALL, false);
            for (int i = 0; i < ballTexPath.Length; i++)
            {
                // Default names are bare file names, so the texture folder is prefixed here. The
                // facade branch uses GetTextureResPath results directly as load paths.
                ballTexPath[i] = Facade.GetTexturePath(FacadePart.BALL) + ballTexPath[i];
            }
        }
        else{
            ballPath = Facade.GetModelPath(FacadePart.BALL) + facade.GetModelResName(true)[0];
            ballTexPath = facade.GetTextureResPath();
            ballMatPath = facade.GetMaterialPath();
        }
        GameObject load = ResourceManager.Instance.Load<GameObject>(ballPath);
        GameObject result = UnityEngine.Object.Instantiate<GameObject>(load);
        if (ballMatPath != null && ballMatPath.Length > 0)
        {
            BuildAvatarCharacter.ReplaceMaterials(result.transform, ballMatPath);
        }
        if (ballTexPath != null && ballTexPath.Length > 0)
        {
            for (int i = 0; i < ballTexPath.Length; i++)
            {
                Texture texture = ResourceManager.Instance.Load<Texture>(ballTexPath[i]);
                BuildAvatarCharacter.ReplaceTexture(result.transform, texture, false, i, string.Empty);
            }
        }
        return result;
    }

    public GameObject OppPlayer(List<EquipingData> equipingDatas, UsingBaseFacade basefacade, HomeType type, bool male, bool isRobet = false, bool showGloves = false, bool randomRobot = false, bool randomFacade = true) {
        // A random base face is drawn only when randomFacade is true, and either a robot has
        // equipment but no face, or the given face has skin colour id 0. Example: three equipment
        // items, a null face and randomRobot true give a random face.
        if ((equipingDatas != null && equipingDatas.Count > 0 && basefacade == null && randomRobot) || (basefacade != null && basefacade.skinColor_num == 0)) {
            if (randomFacade) {
                basefacade = EquipManager.Instance.GetRandomBaseFacade(male);
            }
        }

        //记录opp版本
        oppEquipingDatas = equipingDatas;
        oppBasefacade = basefacade;
        oppMale = male;
        oppType = type;
        List<EquipingData> list = null;
        int customeIndex = -1;
        // Keeps the equipment whose type matches the home type, but stops at the first CUSTOME
        // part. Example: items A (matching), B (CUSTOME) and C end up as the list [B], because the
        // block below clears A and keeps only the CUSTOME entry.
        if (equipingDatas != null && equipingDatas.Count > 0)
        {
            list = new List<EquipingData>();
            for (int i = 0; i < equipingDatas.Count; i++)
            {
                Equipment equipment = EquipManager.Instance.GetEquipment(equipingDatas[i].id);
                if (equipment.part == FacadePart.CUSTOME)
                {
                    customeIndex = i;
                    break;
                }
                if (oppType == equipment.type)
                {
                    list.Add(equipingDatas[i]);
                }
            }
        }
        if (customeIndex != -1 && list != null && equipingDatas != null)
        {
            list.Clear();
            list.Add(equipingDatas[customeIndex]);
        }
        // list stays null when there is no equipment, so the facades come only from the base face.
        List<Facade> facades = EquipManager.Instance.GetPlayerFacades(list, basefacade);
        Facade glovesFacade = null;

        //换白手套
         if(facades!=null && !showGloves && facades.Count >0 && basefacade!=null){
            Facade skinFacade =  facades.Find(o=>o.part == FacadePart.SKIN_COLOR);
            string[] glovesModelNames= Facade.GetDefaultModelName(FacadePart.GLOVES, oppMale);
            glovesFacade = new Facade();
            glovesFacade.part = FacadePart.GLOVES;
            glovesFacade.model = glovesModelNames[0];
            glovesFacade.texture = skinFacade.texture;
            //facades滤掉gloves
            facades = facades.FindAll(o=>o.part!= FacadePart.GLOVES);
        }
        Facade[] fs = null;
        // An empty facade list is passed on as null rather than as an empty array.
        if (facades != null && facades.Count > 0)
        {
            fs = facades.ToArray();
        }
        // With neither equipment nor a base face, this fixed eight-part outfit is used, and male
        // is forced to false so the builder uses the female skeleton set.
        if (equipingDatas == null && basefacade == null)
        {//明星玩家默认形象
            fs = new Facade[8] { new Facade { part = FacadePart.JERSEY, model = "mesh_clothupfemale", texture = "cloth_lv3" },
            new Facade{part = FacadePart.SHIRTS, model = "mesh_clothdownfemale", texture = "cloth_lv3"},
            new Facade{part = FacadePart.BOOTS, model = "mesh_bootfemale", texture = "boot_lv2"},
		    new Facade { part = FacadePart.SKIN_COLOR, model = "mesh_bodyfemale_neck;mesh_bodyfemale_arm;mesh_bodyfemale_leg;mesh_headfemale", texture = "skin00" },
		    new Facade { part = FacadePart.HAIR_DECORATE, model = "mesh_hair37", texture = "hair02" },
			new Facade { part = FacadePart.EYES, texture = "eye25" },
			new Facade { part = FacadePart.MOUTH, texture = "mouth12" },
			new Facade { part = FacadePart.FACE_TATTOO, texture = "facemisc04" }};
            male = false;
        }

        // Constructed on first use and rebuilt in place on later calls.
        if (_oppBuild == null)
        {
            _oppBuild = new BuildAvatarCharacter("CharacterCustomization/Skeleton", "Bip01", "bonesConfiger", fs, male);
        }

        else
        {
            _oppBuild.Build(fs, male, true);
        }
        if (glovesFacade != null)
        {
            _oppBuild.ReplacePart(glovesFacade, false);
        }
        _oppPlayer = _oppBuild.skeleton;
        return _oppBuild.skeleton;
    }

    /// <summary>
    /// 给对方玩家添加手套
    /// </summary>
    /// <param name="glovesId"></param>
    /// <returns></returns>
    public GameObject AddGlovesToOppPlayer(uint glovesId)
    {
        // Needs OppPlayer to have created _oppBuild. The false third argument matches the *Changed
        // methods, which layer one item over the current outfit.
        List<Facade> facades = EquipManager.Instance.GetFacade(glovesId);
        _oppBuild.Build(facades.ToArray(), true, false);
        _oppPlayer = _oppBuild.skeleton;
        return _oppPlayer;
    }

    private static EntityGenerator _instance = null;
    /// <summary>
    /// Created on first access. All callers share this instance and its cached avatars.
    /// </summary>
    public static EntityGenerator Instance {
        get {
            if (_instance == null) {
                _instance = new EntityGenerator();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Builds a preview from the first facade of the id and applies that facade's materials and
    /// textures to it. When the id has no facades, the last preview is returned unchanged, or null
    /// if there never was one.
    /// </summary>
    public GameObject getItemBallToUI(uint id){
        List<Facade> facades = EquipManager.Instance.GetFacade(id);
        if(facades!=null && facades.Count >0){
             string[] ballModelResPath = facades[0].GetModelResName(true);
            if (ballModelResPath!=null && ballModelResPath.Length >0)
            {
                if (itemBall != null)
                {
                    // DestroyImmediate removes the old preview at once instead of at the end of
                    // the frame.
                    GameObject.DestroyImmediate(itemBall);
                }
                // Unlike BuildBall, the model folder comes from the facade's own part.
                string ballPath = Facade.GetModelPath(facades[0].part) + ballModelResPath[0];
                itemBall = UnityEngine.Object.Instantiate<GameObject>(ResourceManager.Instance.Load<GameObject>(ballPath));
            }
            //替换材质
            string [] ballMats = facades[0].GetMaterialPath();
            if (ballMats != null && ballMats.Length > 0) {
                BuildAvatarCharacter.ReplaceMaterials (itemBall.transform, ballMats);
            }
            //替换球的贴图
            string[] ballTexObjectNames =facades[0].GetTextureResPath() ;
            if (ballTexObjectNames != null && ballTexObjectNames.Length > 0) {
                for (int i = 0; i < ballTexObjectNames.Length; i++) {
                    Texture ballTexture = ResourceManager.Instance.Load<Texture> (ballTexObjectNames [i]);
                    BuildAvatarCharacter.ReplaceTexture (itemBall.transform, ballTexture, false, i, string.Empty);
                }
            }

        }
        return itemBall;
    }

    public GameObject getItemGlovesToUI(uint id)
    {
        List<Facade> facades = EquipManager.Instance.GetFacade(id);
        if (facades != null && facades.Count > 0)
        {
            //手套uiprefab
            string prefabName = facades[0].GetGlovesUiPrefabPath();
            
            // Only a non-empty prefab path replaces the previous preview. The new copy is placed
            // at the world origin with zero rotation and given the prefab's name, without Unity's
            // "(Clone)" suffix.
            if (!string.IsNullOrEmpty(prefabName))
            {
                if (itemGloves != null)
                {
                    GameObject.DestroyImmediate(itemGloves);
                }
                GameObject load = ResourceManager.Instance.Load<GameObject>(prefabName);
                itemGloves = UnityEngine.Object.Instantiate<GameObject>(load);
                itemGloves.name = load.name;
                itemGloves.transform.position = Vector3.zero;
                itemGloves.transform.localEulerAngles = Vector3.zero;
            }
            //替换手套贴图
            string[] glovesTexturePaths = facades[0].GetTextureResPath();
            if (glovesTexturePaths != null && glovesTexturePaths.Length > 0)
            {
                // Texture i is applied with index i, as in BuildBall.
                for (int i = 0; i < glovesTexturePaths.Length; i++)
                {
                    Texture glovesTexture = ResourceManager.Instance.Load<Texture>(glovesTexturePaths[i]);
                    BuildAvatarCharacter.ReplaceTexture(itemGloves.transform, glovesTexture, false, i, string.Empty);
                }
            }
        }

        return itemGloves;
    }

    /// <summary>
    /// Layers one equipment id over the current avatar, using the gender stored in DataCenter
    /// rather than myMale. When the first facade is a skin colour, the default gloves are rebuilt
    /// so that their texture follows the new skin.
    /// </summary>
    public void MyPlayerChanged(uint id) {
        List<Facade> facades = EquipManager.Instance.GetFacade(id);
        if (facades != null) {
            _myBuild.Build(facades.ToArray(), Singleton<DataCenter>.Instance.male, false);
            //手套组装
            if (facades[0].part == FacadePart.SKIN_COLOR)
            {
                SetDefaultHander(true);
            }
        }
        // Re-read because Build may have replaced the skeleton.
        _myPlayer = _myBuild.skeleton;
    }

    public void OppPlayerChanged(uint id) {
        List<Facade> facades = EquipManager.Instance.GetFacade(id);
        // Uses oppMale saved by the last OppPlayer call.
        _oppBuild.Build(facades.ToArray(), oppMale, false);
        _oppPlayer = _oppBuild.skeleton;
    }

    /// <summary>
    /// Restores eyes, mouth and face tattoo to the ids EquipManager reports as in use. It applies
    /// each one separately through MyPlayerChanged.
    /// </summary>
    public void MyPlayerHeadReset() {
        Instance.MyPlayerChanged(EquipManager.Instance.GetUsingBaseFacade(FacadePart.EYES));
        Instance.MyPlayerChanged(EquipManager.Instance.GetUsingBaseFacade(FacadePart.MOUTH));
        Instance.MyPlayerChanged(EquipManager.Instance.GetUsingBaseFacade(FacadePart.FACE_TATTOO));
    }

    public void OppPlayerHeadReset() {
        // Rebuilds the whole opponent with isRobet, showGloves and randomRobot false and
        // randomFacade true. As a result, a saved face with skin colour id 0 is given a new random
        // face.
        OppPlayer(oppEquipingDatas, oppBasefacade, oppType, oppMale, false, false, false, true);
    }

    /// <summary>
    /// Shows or hides the child of the avatar root that holds this part. Nothing happens before the
    /// avatar exists or when no such child is found.
    /// </summary>
    public void MyPlayerEnablePart(FacadePart part, bool enable) {
        if (_myPlayer == null) {
            return;
        }
        string parentName = Facade.GetParentName(part);
        Transform partParent = _myPlayer.transform.FindNextLayerChild(parentName);
        if (partParent != null) {
            partParent.gameObject.SetActive(enable);
        }
    }

    public void OppPlayerEnablePart(FacadePart part, bool enable) {
        if (_oppPlayer == null) {
            return;
        }
        string parentName = Facade.GetParentName(part);
        Transform partParent = _oppPlayer.transform.FindNextLayerChild(parentName);
        if (partParent != null) {
            partParent.gameObject.SetActive(enable);
        }
    }

    //我组手的时候，被组装过，需要恢复默认手套
    public void SetDefaultHander(bool isMyPlayer) {
        // The glove texture is the name of the main texture on the first child renderer under the
        // skin parent, so the gloves take the skin currently shown. Nothing happens when the skin
        // parent is missing.
        if (isMyPlayer)
        {
            string[] glovesModelNames = Facade.GetDefaultModelName(FacadePart.GLOVES, myMale);
            if (glovesModelNames != null && glovesModelNames.Length > 0)
            {
                string skinParentName = Facade.GetParentName(FacadePart.SKIN_COLOR);
                Transform skinParent = _myPlayer.transform.FindNextLayerChild(skinParentName);
                if (skinParent != null)
                {
                    Facade glovesFacade = new Facade();
                    glovesFacade.part = FacadePart.GLOVES;
                    glovesFacade.model = glovesModelNames[0];
                    glovesFacade.texture = skinParent.GetChild(0).GetComponent<SkinnedMeshRenderer>().material.mainTexture.name;
                    _myBuild.ReplacePart(glovesFacade, false);
                }
            }
        }
        else {
            string[] glovesModelNames = Facade.GetDefaultModelName(FacadePart.GLOVES, oppMale);
            if (glovesModelNames != null && glovesModelNames.Length > 0)
            {
                string skinParentName = Facade.GetParentName(FacadePart.SKIN_COLOR);
                Transform skinParent = _oppPlayer.transform.FindNextLayerChild(skinParentName);
                if (skinParent != null)
                {
                    Facade glovesFacade = new Facade();
                    glovesFacade.part = FacadePart.GLOVES;
                    glovesFacade.model = glovesModelNames[0];
                    glovesFacade.texture = skinParent.GetChild(0).GetComponent<SkinnedMeshRenderer>().material.mainTexture.name;
                    _oppBuild.ReplacePart(glovesFacade, false);
                }
            }
        }
    }

    /// <summary>
    /// Applies the first GLOVES-part equipment marked isUnlimited to the chosen avatar.
    /// </summary>
    public void SetUnLimitedGloves(bool isMyPlayer) {
        uint glovesId = EquipManager.Instance.equipments.Find(o => o.part == FacadePart.GLOVES && o.isUnlimited).id;
        // The chosen avatar must already be built, since both paths call Build on its builder.
        if (isMyPlayer) {
            MyPlayerChanged(glovesId);
        } else {
            OppPlayerChanged(glovesId);
        }
    }

    /// <summary>
    /// Looks up the first BALL-part equipment marked isUnlimited, passed to Ball so it replaces the current ball.
    /// </summary>
    public GameObject DefaultBall(){
        uint ballId = EquipManager.Instance.equipments.Find(o => o.part == FacadePart.BALL && o.isUnlimited).id ;
        return Ball(ballId);
    }

}
