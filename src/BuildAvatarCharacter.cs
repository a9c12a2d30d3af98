/*
 * Assembles a skinned character from a skeleton prefab and a list of Facade part choices. The
 * constructor reads a bone table from a Lua configuration into bonesDic, caches every transform
 * under the root bone, and then runs Build. Build sends each Facade through ReplacePart, which
 * either swaps models, swaps skin models, or swaps face textures. It then calls CheckModel, which
 * fills empty attachment points with default models and shows or hides the arm mesh based on the
 * jersey's tag. Each model is placed under a dummy transform named by the last entry of its
 * bonesDic list, and MatchBones rebinds it to the cached bones.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class BuildAvatarCharacter
{
    /// <summary>
    /// The parts that Build iterates over. This is replaced only when Build receives a non-empty
    /// array, so a call with null repeats the previous parts.
    /// </summary>
    private Facade[] partDatas;

    //avatar base
    private string skeletonPath;

    /// <summary>
    /// The name searched for recursively under the skeleton instance. Its transform and all of its
    /// descendants become boneList.
    /// </summary>
    private string rootBoneName;
    /// <summary>
    /// The key into the dictionary returned by the Lua configuration. It selects which bone table
    /// fills bonesDic.
    /// </summary>
    private string bonesConfigerParam;
    private Transform _rootBone;
    private GameObject _skeleton;
    /// <summary>
    /// Holds the root bone transform and all its descendants, including inactive ones. It is filled
    /// once in the constructor. MatchBones looks up configured bone names here, and the first
    /// transform with a matching name wins.
    /// </summary>
    private List<Transform> boneList = new List<Transform>();
    /// <summary>
    /// Each list is read by position. Entries from index 0 are bone names in the order of a
    /// renderer's bones slots, the second-to-last entry is the root bone name, and the last entry
    /// is the name of the dummy parent transform.
    /// </summary>
    private Dictionary<string, List<string>> bonesDic = new Dictionary<string, List<string>>();

    /// <summary>
    /// The lookup is cached once it finds a transform. Reading this property also forces the
    /// skeleton to be instantiated.
    /// </summary>
    private Transform rootBone
    {
        get
        {
            if (_rootBone == null)
            {
                _rootBone =skeleton.transform.FindChildRecursive(rootBoneName);
            }
            return _rootBone;
        }
    }

    /// <summary>
    /// Instantiates the prefab at skeletonPath on first access and returns the same instance
    /// afterwards. If the path is null or empty, it returns null. If the instance has been
    /// destroyed, Unity's null comparison makes the next access create a fresh one.
    /// </summary>
    public GameObject skeleton
    {
        get
        {
            if (_skeleton == null && !string.IsNullOrEmpty(skeletonPath))
            {
                var sk = ResourceManager.Instance.Load<GameObject>(skeletonPath);
                _skeleton = Object.Instantiate(sk);
            }
            return _skeleton;
        }
    }

    private bool isMale;

    /// <summary>
    /// Order matters here. bonesDic must be loaded before rootBone and boneList are resolved, and
    /// both must be ready before Build, because getDummyName and MatchBones read them.
    /// </summary>
    public BuildAvatarCharacter(string skeletonPath, string rootBoneName, string bonesConfigerParam, Facade[] partData,
        bool male)
    {
        this.skeletonPath = skeletonPath;
        this.rootBoneName = rootBoneName;
        isMale = male;
        this.bonesConfigerParam = bonesConfigerParam;
        // A null or empty part list falls back to the default list, so Build always has entries to
        // walk.
        if (partData == null || partData.Length <= 0)
        {
            partData = GetDefaultFacade();
        }
        partDatas = partData;

        LoadBonesInfo(bonesConfigerParam);

#region bones

        // Passing true includes inactive transforms. GetComponentsInChildren also returns the root
        // bone's own transform.
        boneList.AddRange(rootBone.GetComponentsInChildren<Transform>(true));

#endregion bones

        // Builds on construction with the male argument; Build sets isMale again.
        Build(null, male);
    }

    /// <summary>
    /// Applies every part in partDatas in order and then runs CheckModel. When rebuild is true,
    /// ReplaceModel never reuses a child with the same name and always loads the model again.
    /// </summary>
    public void Build(Facade[] facades = null, bool isMale = true, bool rebuild = false)
    {
        this.isMale = isMale;
        if (facades != null && facades.Length >= 1)
        {
            partDatas = facades;
        }
        for (int i = 0; i < partDatas.Length; i++)
        {
            ReplacePart(partDatas[i], rebuild);
        }
        CheckModel();
    }


    /// <summary>
    /// Creates ten Facade entries that have only their part set. These are enum values 0 through 4,
    /// 7 through 10, and BEARD, so values 5 and 6 are left out. The empty model and texture names
    /// make ReplaceModel take its default-model path.
    /// </summary>
    private Facade[] GetDefaultFacade()
    {
        List<Facade> facades = new List<Facade>();
        for (int i = 0; i < 5; i++)
        {
            facades.Add(new Facade()
            {
                part = (FacadePart) i
            });
        }
        for (int i = 7; i < 11; i++)
        {
            facades.Add(new Facade()
            {
                part = (FacadePart) i
            });
        }
        facades.Add(new Facade()
        {
            part = FacadePart.BEARD
        });
        return facades.ToArray();
    }

    /// <summary>
    /// Parts not listed below are ignored. The face parts write their texture into a named shader
    /// property on material slot 0 of a per-renderer material copy. The skeleton is returned in
    /// every case.
    /// </summary>
    public GameObject ReplacePart(Facade partData, bool rebuild = false)
    {
        switch (partData.part)
        {
            case FacadePart.JERSEY:
            case FacadePart.SHIRTS:
            case FacadePart.BOOTS:
            case FacadePart.ARMBAND:
            case FacadePart.GLOVES:
            case FacadePart.HAIR_DECORATE:
            case FacadePart.EYES_DECORATE:
            case FacadePart.BEARD:
                ReplaceModel(partData, rebuild);
                break;
            case FacadePart.SKIN_COLOR:
                ReplaceSkinColor(partData);
                break;
            case FacadePart.MOUTH:
                ReplaceTexture(partData, false, 0, "_MouthTex");
                break;
            case FacadePart.EYES:
                ReplaceTexture(partData, false, 0, "_EyesTex");
                break;
            case FacadePart.FACE_TATTOO:
                ReplaceTexture(partData, false, 0, "_TattooTex");
                break;
            default:
                break;
        }
        return skeleton;
    }

    /// <summary>
    /// Follows one of three paths. With no model names and no texture, BEARD and EYES_DECORATE are
    /// cleared. With no model names otherwise, the part's default models are loaded and the facade
    /// textures are applied. With model names, each name is reused when it already exists, or else
    /// loaded, and then the textures are applied. Texture path k is written to material slot k.
    /// </summary>
    private void ReplaceModel(Facade partData, bool rebuild = false)
    {
        GameObject newOne = null;
        string[] names = partData.GetModelResName(isMale);
        if (names == null || names.Length <= 0)
        {
            if (string.IsNullOrEmpty(partData.texture))
            {
                // For these two parts, an empty model name combined with an empty texture means
                // "wear nothing". The default model name is used only to find the dummy whose
                // children are destroyed.
                if (partData.part == FacadePart.BEARD || partData.part == FacadePart.EYES_DECORATE)
                {
                    names = Facade.GetDefaultModelName(partData.part, isMale);
                    string parentName = getDummyName(names[0]);
                    Transform parentTransform = skeleton.transform.FindNextLayerChild(parentName);
                    // Loops backward so destroying a child does not shift the ones still to visit.
                    for (int i = parentTransform.childCount - 1; i >= 0; i--)
                    {
                        Object.DestroyImmediate(parentTransform.GetChild(i).gameObject);
                    }
                    return;
                }
            }
            // The fallback path loads every default model for the part through the string
            // overload, which also replaces same-tag children and binds bones.
            string[] resPath = Facade.GetDefaultModelName(partData.part, isMale);
            Transform parent = null;
            if (resPath == null)
            {
                return;
            }
            for (int i = 0; i < resPath.Length; i++)
            {
                GameObject pr = ReplaceModel(Facade.GetModelPath(partData.part) + resPath[i], resPath[i]);
                if (parent == null)
                {
                    // The parent is taken from the first placed model. Textures are then applied
                    // to every child of that parent, including children that were not loaded in
                    // this call.
                    parent = pr.transform.parent;
                }
            }
            for (int j = 0; j < parent.childCount; j++)
            {
                newOne =  parent.GetChild(j).gameObject;
                string[] path = partData.GetTextureResPath();
                if (path != null)
                {
                    for (int i = 0; i < path.Length; i++)
                    {
                        if (string.IsNullOrEmpty(path[i]))
                        {
                            continue;
                        }
                        Texture tex0 = ResourceManager.Instance.Load<Texture>(path[i]);
                        ReplaceTexture(newOne.transform, tex0, false, i);
                    }
                }
            }
            return;
        }
        for (int i = 0; i < names.Length; i++)
        {
            bool isFind = false;
            // Unlike the other lookups, this one searches the whole skeleton hierarchy for the
            // dummy name.
            Transform parent = skeleton.transform.FindChildRecursive(getDummyName(names[i]));
            for (int j = 0; j < parent.childCount; j++)
            {
                // An existing child with the requested name is kept, and only its textures are
                // refreshed. When rebuild is true this test never passes, so the model is always
                // reloaded below.
                if (names[i] == parent.GetChild(j).name && !rebuild)
                {
                    if (!string.IsNullOrEmpty(partData.texture))
                    {
                        newOne = parent.GetChild(j).gameObject;
                        string[] texturePathes = partData.GetTextureResPath();
                        for (int k = 0; k < texturePathes.Length; k++)
                        {
                            if (string.IsNullOrEmpty(texturePathes[k]))
                            {
                                continue;
                            }
                            Texture tex = ResourceManager.Instance.Load<Texture>(texturePathes[k]);
                            ReplaceTexture(newOne.transform, tex, false, k);
                        }
                    }
                    isFind = true;
                    break;
                }
            }
            if (isFind && !rebuild)
            {
                continue;
            }
            // Reached when no child with this name exists or rebuild is set. The string overload
            // swaps out any same-tag child and rebinds bones.
            newOne = ReplaceModel(Facade.GetModelPath(partData.part) + names[i], names[i]);
            if (!string.IsNullOrEmpty(partData.texture))
            {
                string[] texturePathes = partData.GetTextureResPath();
                for (int j = 0; j < texturePathes.Length; j++)
                {
                    if (string.IsNullOrEmpty(texturePathes[j]))
                    {
                        continue;
                    }
                    Texture tex = ResourceManager.Instance.Load<Texture>(texturePathes[j]);
                    ReplaceTexture(newOne.transform, tex, false, j);
                }
            }
        }
    }

    /// <summary>
    /// Writes only the first texture path to every child under the part's dummy. When the facade
    /// has no model name, the default model name locates the dummy. When it has no texture, the
    /// path is built as GetTexturePath(part), a slash, and the first default texture name.
    /// </summary>
    private void ReplaceTexture(Facade partData, bool shareMat = false, int materialPos = 0, string textureName = "")
    {
        Transform parent = null;
        string[] texPath = partData.GetTextureResPath();
        string[] modelName = partData.GetModelResName(isMale);
        if (modelName == null || string.IsNullOrEmpty(modelName[0]))
        {
            modelName = Facade.GetDefaultModelName(partData.part, isMale);
        }
        parent = skeleton.transform.FindNextLayerChild(getDummyName(modelName[0]));
        if (texPath == null || string.IsNullOrEmpty(texPath[0]))
        {
            texPath = Facade.GetDefaultTexName(partData.part, true);
            texPath[0] = Facade.GetTexturePath(partData.part) + "/" + texPath[0];
        }
        // A single texture is loaded and shared by all children. The loop passes shareMat, slot
        // and property name through unchanged.
        Texture tex0 = ResourceManager.Instance.Load<Texture>(texPath[0]);
        for (int i = 0; i < parent.childCount; i++)
        {
            ReplaceTexture(parent.GetChild(i), tex0, shareMat, materialPos, textureName);
        }
    }

    /// <summary>
    /// Like the Facade overload of ReplaceModel, except that it never checks for an existing child
    /// with the same name. It always goes through the string overload, which reuses a same-tag,
    /// same-name child itself. On the default path, textures are applied to each loaded model
    /// rather than to every child of the parent.
    /// </summary>
    private void ReplaceSkinColor(Facade partData)
    {
        string[] names = partData.GetModelResName(isMale);
        string[] path = partData.GetTextureResPath();
        if(names == null || names.Length <= 0)
        {
            string[] resPath = Facade.GetDefaultModelName(partData.part, isMale);
            Transform parent = null;
            if (resPath == null)
            {
                return;
            }
            for (int i = 0; i < resPath.Length; i++)
            {
                GameObject gj = ReplaceModel(Facade.GetModelPath(partData.part) + resPath[i], resPath[i]);
                if (parent == null)
                {
                    parent = gj.transform.parent;
                }
                if (path != null)
                {
                    for (int j = 0; j < path.Length; j++)
                    {
                        if (string.IsNullOrEmpty(path[j]))
                        {
                            continue;
                        }
                        Texture tex0 = ResourceManager.Instance.Load<Texture>(path[j]);
                        ReplaceTexture(gj.transform, tex0, false, j);
                    }
                }
            }
            return;
        }
        GameObject newOne = null;
        for (int j = 0; j < names.Length; j++)
        {
            newOne = ReplaceModel(Facade.GetModelPath(partData.part) + names[j], names[j]);
            if(!string.IsNullOrEmpty(partData.texture))
            {
                for (int i = 0; i < path.Length; i++)
                {
                    if (string.IsNullOrEmpty(path[i]))
                    {
                        continue;
                    }
                    Texture tex = ResourceManager.Instance.Load<Texture>(path[i]);
                    ReplaceTexture(newOne.transform, tex, false, i);
                }
            }
        }
    }

    /// <summary>
    /// Returns null when the path is empty or the prefab does not load. Otherwise it returns the
    /// instance now parented under the dummy named for the model, with its bones rebound. The
    /// prefab's tag decides which existing children are treated as the same slot.
    /// </summary>
    private GameObject ReplaceModel(string resPath, string name)
    {
        if (string.IsNullOrEmpty(resPath))
        {
            return null;
        }
        var rsAsset = ResourceManager.Instance.Load<GameObject>(resPath);
        if (rsAsset == null)
        {
            return null;
        }

        var tag = rsAsset.tag;
        GameObject newOne = null;
        string parentName = getDummyName(name);
        Transform parentTransform = skeleton.transform.FindNextLayerChild(parentName);
        // Upper-body clothing clears the whole dummy. Object.Destroy is deferred to the end of the
        // frame, so DetachChildren is what makes childCount zero right away and keeps the loop
        // below from seeing the old children.
        if (tag == "clothup" || tag == "longclothup")
        {
            if(parentTransform.childCount != 0)
            {
                Transform child = parentTransform.GetChild(0);
                if (child != null)
                {
                    for (int i = 1; i < parentTransform.childCount; i++)
                    {
                        Object.Destroy(parentTransform.GetChild(i).gameObject);
                    }
                    parentTransform.DetachChildren();
                    Object.Destroy(child.gameObject);
                }
            }
        }

        // A child with the prefab's tag is reused when it has the same name. When the name
        // differs, the child is destroyed immediately and a new instance is created. Children with
        // other tags are left alone.
        for (int i = 0; i < parentTransform.childCount; i++)
        {
            Transform child = parentTransform.GetChild(i);
            if (child.CompareTag(tag))
            {
                if (name == child.name)
                {
                    newOne = child.gameObject;
                }
                else
                {
                    child.gameObject.SetActive(false);
                    Object.DestroyImmediate(child.gameObject);
                    newOne = Object.Instantiate(rsAsset);
                }
            }

        }
        // No same-tag child was found, so a fresh instance is created. Naming it after the
        // requested model keeps later name checks in ReplaceModel working.
        if (newOne == null)
        {
            newOne = Object.Instantiate(rsAsset);
        }
        newOne.name = name;
        newOne.transform.parent = parentTransform;
        MatchBones(newOne);
        return newOne;
    }

    /// <summary>
    /// Loads each material by name in order and delegates to the Material overload. The array
    /// length decides how many slots are written.
    /// </summary>
    public static void ReplaceMaterials(Transform transform, string[] matNames)
    {
        if (transform == null || matNames == null || matNames.Length <= 0)
        {
            return;
        }
        Material[] mates = new Material[matNames.Length];
        for (int i = 0; i < matNames.Length; i++)
        {
            mates[i] = ResourceManager.Instance.Load<Material>(matNames[i]);
        }
        ReplaceMaterials(transform, mates);
    }

    /// <summary>
    /// For a skinned renderer, this copies the properties of mats[i] into the renderer's
    /// per-instance material i, so mats needs at least as many entries as there are slots. For a
    /// plain MeshRenderer, the array is assigned directly. A transform with neither component is
    /// ignored.
    /// </summary>
    public static void ReplaceMaterials(Transform transform, Material[] mats)
    {
        if (transform == null || mats == null || mats.Length <= 0)
        {
            return;
        }
        SkinnedMeshRenderer smr = transform.GetComponent<SkinnedMeshRenderer>();
        if (smr != null)
        {
            for (int i = 0; i < smr.materials.Length; i++)
            {
                smr.materials[i].CopyPropertiesFromMaterial(mats[i]);
            }
            
        }
        else
        {
            MeshRenderer mr = transform.GetComponent<MeshRenderer>();
            if (mr == null)
            {
                return;
            }
            mr.materials = mats;
        }
    }

    /// <summary>
    /// Renderer.material replaces the first material slot with a per-renderer copy. The skinned
    /// renderer is checked first, then the plain mesh renderer.
    /// </summary>
    public static void ReplaceMaterial(Transform transform, Material mat)
    {
        if (transform == null || mat == null)
        {
            return;
        }
        SkinnedMeshRenderer smr = transform.GetComponent<SkinnedMeshRenderer>();
        if (smr != null)
        {
            smr.material = mat;
        }
        else
        {
            MeshRenderer mr = transform.GetComponent<MeshRenderer>();
            if (mr == null)
            {
                return;
            }
            mr.material = mat;
        }
    }

    /// <summary>
    /// When shareMat is false, the texture goes on the renderer's own material copy at materialPos.
    /// When it is true, it goes on the shared material asset, which affects every renderer using
    /// it. An empty textureName sets mainTexture; otherwise the named property is set. A null
    /// texture returns silently, and a null transform logs an error.
    /// </summary>
    public static void ReplaceTexture(Transform transform, Texture tex, bool shareMat = false, int materialPos = 0, string textureName = "")
    {
        if (tex == null)
        {
            return;
        }
        if (transform != null)
        {
            SkinnedMeshRenderer smr = transform.GetComponent<SkinnedMeshRenderer>();
            if (smr != null)
            {
                if(string.IsNullOrEmpty(textureName))
                {
                    if(!shareMat)
                    {
                        smr.materials[materialPos].mainTexture = tex;
                    }
                    else 
                    {
                        smr.sharedMaterials[materialPos].mainTexture = tex;
                    }
                }
                else
                {
                    if (!shareMat)
                    {
                        smr.materials[materialPos].SetTexture(textureName, tex);
                    }
                    else
                    {
                        smr.sharedMaterials[materialPos].SetTexture(textureName, tex);
                    }
                }
            }
            else
            {
                MeshRenderer mr = transform.GetComponent<MeshRenderer>();
                if (mr != null)
                {
                    if (string.IsNullOrEmpty(textureName))
                    {
                        if (!shareMat)
                        {
                            mr.materials[materialPos].mainTexture = tex;
                        }
                        else
                        {
                            mr.sharedMaterials[materialPos].mainTexture = tex;
                        }
                    }
                    else
                    {
                        if (!shareMat)
                        {
                            mr.materials[materialPos].SetTexture(textureName, tex);
                        }
                        else
                        {
                            mr.sharedMaterials[materialPos].SetTexture(textureName, tex);
                        }
                    }
                }
            }
        }
        else
        {
            Debug.LogError("not find the model");
        }
    }

    /// <summary>
    /// Removes every existing child of parent immediately, looping backward so destruction does not
    /// shift the remaining indices. It then attaches sourceGo with worldPositionStays set to false
    /// and resets its local position, rotation and scale.
    /// </summary>
    public void MountModel(Transform parent, GameObject sourceGo)
    {
        if (parent == null || sourceGo == null)
        {
            Debug.LogError("MountModel params error!");
            return;
        }

        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            if (parent.GetChild(i) != null)
            {
                Object.DestroyImmediate(parent.GetChild(i).gameObject);
            }
            else
            {
                break;
            }
        }
        sourceGo.transform.SetParent(parent, false);
        sourceGo.transform.localPosition = Vector3.zero;
        sourceGo.transform.localScale = Vector3.one;
        sourceGo.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Looks up the renderer's own name in bonesDic. For each bone slot i, it adds the first
    /// boneList transform whose name equals entry i; a name with no match adds nothing. For
    /// example, with entries b0, b1, r, d and two bone slots, the bones become b0 and b1, the root
    /// bone becomes r (index 4 minus 2), and d is the dummy name.
    /// </summary>
    public void MatchBones(GameObject gameObject)
    {
        SkinnedMeshRenderer smr = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
        if(smr == null)
        {
            return;
        }
        List<Transform> list = new List<Transform>();

        for (int i = 0; i < smr.bones.Length; i++)
        {
            if(!bonesDic.ContainsKey(smr.name))
            {
                continue;
            }

            for (int j = 0; j < boneList.Count; j++)
            {
                if (bonesDic[smr.name][i].Equals(boneList[j].name))
                {
                    list.Add(boneList[j]);
                    break;
                }
            }
        }
        if(!bonesDic.ContainsKey(smr.name))
        {
            Debug.LogError("bones error");
        }
        Transform rootBone;
        int length = bonesDic[smr.name].Count;
        string rootBoneName = bonesDic[smr.name][length - 2];
        // The loop does not break, so if several transforms share the root bone name, the last one
        // found is used.
        for (int i = 0; i < boneList.Count; i++)
        {
            if (rootBoneName.Equals(boneList[i].name))
            {
                rootBone = boneList[i];
                smr.rootBone = rootBone;
            }
        }
        smr.bones = list.ToArray();
    }

    /// <summary>
    /// Same matching as the other overload, but names are looked up in the caller's bone list
    /// instead of the cached boneList.
    /// </summary>
    public void MatchBones(GameObject gameObject, List<Transform> boneList)
    {
        SkinnedMeshRenderer smr = gameObject.GetComponentInChildren<SkinnedMeshRenderer>();
        if (smr == null)
        {
            return;
        }
        List<Transform> list = new List<Transform>();

        for (int i = 0; i < smr.bones.Length; i++)
        {
            if (!bonesDic.ContainsKey(smr.name))
            {
                continue;
            }

            for (int j = 0; j < boneList.Count; j++)
            {
                if (bonesDic[smr.name][i].Equals(boneList[j].name))
                {
                    list.Add(boneList[j]);
                    break;
                }
            }
        }
        if (!bonesDic.ContainsKey(smr.name))
        {
            Debug.LogError("bones error");
        }
        Transform rootBone;
        int length = bonesDic[smr.name].Count;
        string rootBoneName = bonesDic[smr.name][length - 2];
        for (int i = 0; i < boneList.Count; i++)
        {
            if (rootBoneName.Equals(boneList[i].name))
            {
                rootBone = boneList[i];
                smr.rootBone = rootBone;
            }
        }
        smr.bones = list.ToArray();
    }

    /// <summary>
    /// Returns the last entry of the list stored for the name, which is the transform every model
    /// of that name is parented under.
    /// </summary>
    public string getDummyName(string name)
    {
        if(!bonesDic.ContainsKey(name))
        {
            Debug.LogError("bones error, name = " + name);
        }
        int length = bonesDic[name].Count;
        string dummyName = bonesDic[name][length - 1];
        return dummyName;
    }

    /// <summary>
    /// Walks every part below COUNT except BALL, CUSTOME, EYES_DECORATE and BEARD, which are
    /// allowed to stay empty. For each, if the part's dummy exists but has no children, its default
    /// models are instantiated. These models are named after the prefab and bone-matched, without
    /// the tag replacement done in ReplaceModel.
    /// </summary>
    private void CheckModel()
    {
        for (int i = 0; i < (int)FacadePart.COUNT; i++)
        {
            FacadePart facadePart = (FacadePart)i;
            if(facadePart == FacadePart.BALL ||
                facadePart == FacadePart.CUSTOME ||
                facadePart == FacadePart.EYES_DECORATE ||
                facadePart == FacadePart.BEARD)
            {
                continue;
            }
            string dumpName = Facade.GetParentName(facadePart);
            if (!string.IsNullOrEmpty(dumpName))
            {
                Transform transform = skeleton.transform.FindNextLayerChild(dumpName);
                if(transform != null)
                {
                    if(transform.childCount == 0)
                    {
                        string[] names = Facade.GetDefaultModelName(facadePart, isMale);
                        if(names == null || names.Length == 0)
                        {
                            Debug.LogError("no default model, part = " + facadePart.ToString());
                            continue;
                        }
                        for (int j = 0; j < names.Length; j++)
                        {
                            if (string.IsNullOrEmpty(names[j]))
                            {
                                continue;
                            }
                            // The model path is GetModelPath(part) followed directly by the model
                            // name, with no separator added here. ReplaceModel and
                            // ReplaceSkinColor build their paths the same way.
                            string path = Facade.GetModelPath(facadePart) + names[j];
                            GameObject gj = ResourceManager.Instance.Load<GameObject>(path);
                            if (gj == null)
                            {
                                Debug.LogError("not find prefab, name = " + names[j]);
                                continue;
                            }
                            GameObject newOne = Object.Instantiate(gj);
                            newOne.name = gj.name;
                            newOne.transform.parent = transform;
                            MatchBones(newOne);
                        }
                    }
                }
            }
        }

        //arms
        string parentName = Facade.GetParentName(FacadePart.JERSEY);
        if (!string.IsNullOrEmpty(parentName))
        {
            Transform transformPar = skeleton.transform.FindNextLayerChild(parentName);
            // The decision rests only on the tag of the first child under the jersey dummy.
            if (transformPar != null)
            {
                //check the jersey(cover arms and body)
                if (transformPar.GetChild(0).CompareTag("clothup"))
                {
                    // Only the first arm-tagged child of Dummy_body is affected in either branch,
                    // because the loop breaks after changing it.
                    Transform transformArms = skeleton.transform.FindNextLayerChild("Dummy_body");
                    for (int i = 0; i < transformArms.childCount; i++)
                    {
                        if (transformArms.GetChild(i).CompareTag("arm"))
                        {
                            transformArms.GetChild(i).gameObject.SetActive(true);
                            break;
                        }
                    }
                }
                //check the shirt(only cover body)
                else
                {
                    Transform transformArms = skeleton.transform.FindNextLayerChild("Dummy_body");
                    for (int i = 0; i < transformArms.childCount; i++)
                    {
                        if (transformArms.GetChild(i).CompareTag("arm"))
                        {
                            transformArms.GetChild(i).gameObject.SetActive(false);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the GameConfigurations text asset in a new LuaEnv and calls its global
    /// GetGameConfigurations function. From the returned dictionary it takes the table at
    /// bonesConfigerParam and copies each key and its array of strings into bonesDic.
    /// </summary>
    private void LoadBonesInfo(string bonesConfigerParam)
    {
        LuaEnv luaEnv = new LuaEnv();
        string text = Resources.Load<TextAsset>("GameConfigurations").text;
        luaEnv.DoString(text);
        GameConfigurations.GetGameConfigurations getGameConfigurations = luaEnv.Global.Get<GameConfigurations.GetGameConfigurations>("GetGameConfigurations");
        Dictionary<string, object> gameConfigurations = getGameConfigurations();
        LuaTable table = (LuaTable)gameConfigurations[bonesConfigerParam];
        table.ForEach<string, LuaTable>((string key, LuaTable value) =>
        {
            List<string> list = new List<string>();
            for (int i = 0; i < value.Length; i++)
            {
                string _item;
                // Lua arrays start at 1, so i + 1 is read into list position i. For a value of
                // length 3, Lua indices 1, 2 and 3 fill list positions 0, 1 and 2.
                value.Get<int, string>(i + 1, out _item);
                list.Add(_item);
            }
            bonesDic.Add(key, list);
        });
    }
}
