/*
 * Wraps a native scene behind a disposable C# class. Each method passes the stored handle and its
 * arguments to a static NeoSharpPINVOKE entry point and converts the result back. Cameras, lights,
 * entities, sounds, texts and groups come back as new wrapper instances built around the returned
 * pointer, and a zero pointer becomes null. Calls that pass a Vector3, and the add overloads that
 * take an existing object, then rethrow any exception the native layer left pending. After Dispose
 * the handle is zero, and every later call passes that zero handle.
 */
using NeoSharp;
public class Scene : System.IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper reachable while a native call
  /// that uses it is running. Dispose replaces it with a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native scene. The public constructor sets it, and the
  /// internal constructor takes it from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. With cMemoryOwn false, Dispose only forgets the pointer and
  /// never calls delete_Scene.
  /// </summary>
  internal Scene(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native scene and takes ownership of it, so disposing or finalizing this wrapper
  /// deletes it.
  /// </summary>
  public Scene() : this(NeoSharpPINVOKE.new_Scene(), true) {
  }

  /// <summary>
  /// Lets other wrappers pass a Scene to native calls; a null Scene becomes a zero handle instead
  /// of throwing.
  /// </summary>
  internal static System.Runtime.InteropServices.HandleRef getCPtr(Scene obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If the wrapper is never disposed, the finalizer still releases an owned native scene.
  /// </summary>
  ~Scene() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once. The lock serializes callers, including the finalizer. The flag
  /// is cleared before delete_Scene, so the delete runs at most once. The handle is zeroed whether
  /// or not it was owned, and SuppressFinalize keeps the finalizer from running Dispose again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Scene(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The wrapper keeps no copy of the name; getName reads it back from the native scene on every
  /// call.
  /// </summary>
  public void setName(string name) {
    NeoSharpPINVOKE.Scene_setName(swigCPtr, name);
  }

  public string getName() {
    string ret = NeoSharpPINVOKE.Scene_getName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The Vector3 is built with its ownership flag true, so this new wrapper holds the returned
  /// native vector.
  /// </summary>
  public Vector3 getAmbientLight() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Scene_getAmbientLight(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The vector goes by handle, and a null light reaches native code as a zero handle. Any
  /// exception queued during the call is thrown here, after the call returns.
  /// </summary>
  public void setAmbientLight(Vector3 light) {
    NeoSharpPINVOKE.Scene_setAmbientLight(swigCPtr, Vector3.getCPtr(light));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is sent as its int value. getDataMode casts the int back unchecked, so a value
  /// outside M_DATA_MODES comes back as an undefined enum value, not an error.
  /// </summary>
  public void setDataMode(M_DATA_MODES dataMode) {
    NeoSharpPINVOKE.Scene_setDataMode(swigCPtr, (int)dataMode);
  }

  public M_DATA_MODES getDataMode() {
    M_DATA_MODES ret = (M_DATA_MODES)NeoSharpPINVOKE.Scene_getDataMode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only the name is stored on the native scene; nothing in this wrapper opens or checks the file.
  /// </summary>
  public void setScriptFilename(string scriptFilename) {
    NeoSharpPINVOKE.Scene_setScriptFilename(swigCPtr, scriptFilename);
  }

  public string getScriptFilename() {
    string ret = NeoSharpPINVOKE.Scene_getScriptFilename(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same handle passing and pending-exception check as setAmbientLight.
  /// </summary>
  public void setGravity(Vector3 gravity) {
    NeoSharpPINVOKE.Scene_setGravity(swigCPtr, Vector3.getCPtr(gravity));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like getAmbientLight, this returns a Vector3 wrapper built with ownership true.
  /// </summary>
  public Vector3 getGravity() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.Scene_getGravity(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Forwards with no result and no pending-exception check, as does stopAllSounds.
  /// </summary>
  public void playLoopSounds() {
    NeoSharpPINVOKE.Scene_playLoopSounds(swigCPtr);
  }

  public void stopAllSounds() {
    NeoSharpPINVOKE.Scene_stopAllSounds(swigCPtr);
  }

  /// <summary>
  /// A null arg0 is sent as a zero handle. Unlike the add overloads that take an object, no
  /// pending-exception check follows.
  /// </summary>
  public void deleteObject(Object3d arg0) {
    NeoSharpPINVOKE.Scene_deleteObject(swigCPtr, Object3d.getCPtr(arg0));
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer. Otherwise it returns an OCamera built with
  /// its ownership flag false.
  /// </summary>
  public OCamera addNewCamera() {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewCamera__SWIG_0(swigCPtr);
    OCamera ret = (cPtr == System.IntPtr.Zero) ? null : new OCamera(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The result is wrapped before the pending-exception check. So if an exception is pending, the
  /// new wrapper is dropped and the exception is thrown instead.
  /// </summary>
  public OCamera addNewCamera(OCamera camera) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewCamera__SWIG_1(swigCPtr, OCamera.getCPtr(camera));
    OCamera ret = (cPtr == System.IntPtr.Zero) ? null : new OCamera(cPtr, false);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as addNewCamera(): a zero pointer gives null, otherwise a wrapper with ownership
  /// false.
  /// </summary>
  public OLight addNewLight() {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewLight__SWIG_0(swigCPtr);
    OLight ret = (cPtr == System.IntPtr.Zero) ? null : new OLight(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Groups come back as plain Object3d wrappers with ownership false.
  /// </summary>
  public Object3d addNewGroup() {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewGroup__SWIG_0(swigCPtr);
    Object3d ret = (cPtr == System.IntPtr.Zero) ? null : new Object3d(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Like addNewCamera(OCamera), this wraps first, then throws if a native exception is pending.
  /// </summary>
  public Object3d addNewGroup(Object3d arg0) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewGroup__SWIG_1(swigCPtr, Object3d.getCPtr(arg0));
    Object3d ret = (cPtr == System.IntPtr.Zero) ? null : new Object3d(cPtr, false);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrap-then-check order as the other add overloads that take an object.
  /// </summary>
  public OLight addNewLight(OLight light) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewLight__SWIG_1(swigCPtr, OLight.getCPtr(light));
    OLight ret = (cPtr == System.IntPtr.Zero) ? null : new OLight(cPtr, false);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an opaque mesh reference by handle. This overload has no pending-exception check, unlike
  /// the OEntity overload below.
  /// </summary>
  public OEntity addNewEntity(SWIGTYPE_p_Neo__MeshRef meshRef) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewEntity__SWIG_0(swigCPtr, SWIGTYPE_p_Neo__MeshRef.getCPtr(meshRef));
    OEntity ret = (cPtr == System.IntPtr.Zero) ? null : new OEntity(cPtr, false);
    return ret;
  }

  public OEntity addNewEntity(OEntity entity) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewEntity__SWIG_1(swigCPtr, OEntity.getCPtr(entity));
    OEntity ret = (cPtr == System.IntPtr.Zero) ? null : new OEntity(cPtr, false);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The sound reference goes by handle, and no pending-exception check follows.
  /// </summary>
  public OSound addNewSound(SWIGTYPE_p_Neo__SoundRef soundRef) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewSound__SWIG_0(swigCPtr, SWIGTYPE_p_Neo__SoundRef.getCPtr(soundRef));
    OSound ret = (cPtr == System.IntPtr.Zero) ? null : new OSound(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Wrap-then-check order, as in addNewEntity(OEntity).
  /// </summary>
  public OSound addNewSound(OSound sound) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewSound__SWIG_1(swigCPtr, OSound.getCPtr(sound));
    OSound ret = (cPtr == System.IntPtr.Zero) ? null : new OSound(cPtr, false);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The font reference goes by handle, and no pending-exception check follows.
  /// </summary>
  public OText addNewText(SWIGTYPE_p_Neo__FontRef fontRef) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewText__SWIG_0(swigCPtr, SWIGTYPE_p_Neo__FontRef.getCPtr(fontRef));
    OText ret = (cPtr == System.IntPtr.Zero) ? null : new OText(cPtr, false);
    return ret;
  }

  public OText addNewText(OText text) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_addNewText__SWIG_1(swigCPtr, OText.getCPtr(text));
    OText ret = (cPtr == System.IntPtr.Zero) ? null : new OText(cPtr, false);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each count is read fresh from native code on every call; the wrapper caches nothing.
  /// </summary>
  public uint getObjectsNumber() {
    uint ret = NeoSharpPINVOKE.Scene_getObjectsNumber(swigCPtr);
    return ret;
  }

  public uint getCamerasNumber() {
    uint ret = NeoSharpPINVOKE.Scene_getCamerasNumber(swigCPtr);
    return ret;
  }

  public uint getLightsNumber() {
    uint ret = NeoSharpPINVOKE.Scene_getLightsNumber(swigCPtr);
    return ret;
  }

  public uint getEntitiesNumber() {
    uint ret = NeoSharpPINVOKE.Scene_getEntitiesNumber(swigCPtr);
    return ret;
  }

  public uint getSoundsNumber() {
    uint ret = NeoSharpPINVOKE.Scene_getSoundsNumber(swigCPtr);
    return ret;
  }

  public uint getTextsNumber() {
    uint ret = NeoSharpPINVOKE.Scene_getTextsNumber(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The id goes through unchecked. getCurrentCamera then asks native code for the camera object.
  /// </summary>
  public void setCurrentCameraId(uint id) {
    NeoSharpPINVOKE.Scene_setCurrentCameraId(swigCPtr, id);
  }

  public uint getCurrentCameraId() {
    uint ret = NeoSharpPINVOKE.Scene_getCurrentCameraId(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a non-owning OCamera.
  /// </summary>
  public OCamera getCurrentCamera() {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getCurrentCamera(swigCPtr);
    OCamera ret = (cPtr == System.IntPtr.Zero) ? null : new OCamera(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The frame is a signed int, unlike the unsigned ids and counts, and is passed through
  /// unchecked.
  /// </summary>
  public void setCurrentFrame(int currentFrame) {
    NeoSharpPINVOKE.Scene_setCurrentFrame(swigCPtr, currentFrame);
  }

  public int getCurrentFrame() {
    int ret = NeoSharpPINVOKE.Scene_getCurrentFrame(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null when native code returns a zero pointer; otherwise the Object3d wrapper is built
  /// with ownership false.
  /// </summary>
  public Object3d getObjectByName(string name) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getObjectByName(swigCPtr, name);
    Object3d ret = (cPtr == System.IntPtr.Zero) ? null : new Object3d(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The handle is an unsigned id sent as is; a zero pointer result gives null.
  /// </summary>
  public Object3d getObjectByHandle(uint handle) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getObjectByHandle(swigCPtr, handle);
    Object3d ret = (cPtr == System.IntPtr.Zero) ? null : new Object3d(cPtr, false);
    return ret;
  }

  public OLight getLightByName(string name) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getLightByName(swigCPtr, name);
    OLight ret = (cPtr == System.IntPtr.Zero) ? null : new OLight(cPtr, false);
    return ret;
  }

  public OCamera getCameraByName(string name) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getCameraByName(swigCPtr, name);
    OCamera ret = (cPtr == System.IntPtr.Zero) ? null : new OCamera(cPtr, false);
    return ret;
  }

  public OEntity getEntityByName(string name) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getEntityByName(swigCPtr, name);
    OEntity ret = (cPtr == System.IntPtr.Zero) ? null : new OEntity(cPtr, false);
    return ret;
  }

  public OSound getSoundByName(string name) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getSoundByName(swigCPtr, name);
    OSound ret = (cPtr == System.IntPtr.Zero) ? null : new OSound(cPtr, false);
    return ret;
  }

  public OText getTextByName(string name) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getTextByName(swigCPtr, name);
    OText ret = (cPtr == System.IntPtr.Zero) ? null : new OText(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Only the bool comes back as a value. The id wrapper's pointer goes to native code, and a null
  /// id becomes a zero pointer.
  /// </summary>
  public bool getObjectIndex(string name, SWIGTYPE_p_unsigned_int id) {
    bool ret = NeoSharpPINVOKE.Scene_getObjectIndex(swigCPtr, name, SWIGTYPE_p_unsigned_int.getCPtr(id));
    return ret;
  }

  /// <summary>
  /// The index goes through unchecked, and a zero pointer result gives null. The same holds for
  /// each getXByIndex method below.
  /// </summary>
  public Object3d getObjectByIndex(uint index) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getObjectByIndex(swigCPtr, index);
    Object3d ret = (cPtr == System.IntPtr.Zero) ? null : new Object3d(cPtr, false);
    return ret;
  }

  public OLight getLightByIndex(uint index) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getLightByIndex(swigCPtr, index);
    OLight ret = (cPtr == System.IntPtr.Zero) ? null : new OLight(cPtr, false);
    return ret;
  }

  public OCamera getCameraByIndex(uint index) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getCameraByIndex(swigCPtr, index);
    OCamera ret = (cPtr == System.IntPtr.Zero) ? null : new OCamera(cPtr, false);
    return ret;
  }

  public OEntity getEntityByIndex(uint index) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getEntityByIndex(swigCPtr, index);
    OEntity ret = (cPtr == System.IntPtr.Zero) ? null : new OEntity(cPtr, false);
    return ret;
  }

  public OSound getSoundByIndex(uint index) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getSoundByIndex(swigCPtr, index);
    OSound ret = (cPtr == System.IntPtr.Zero) ? null : new OSound(cPtr, false);
    return ret;
  }

  public OText getTextByIndex(uint index) {
    System.IntPtr cPtr = NeoSharpPINVOKE.Scene_getTextByIndex(swigCPtr, index);
    OText ret = (cPtr == System.IntPtr.Zero) ? null : new OText(cPtr, false);
    return ret;
  }

  /// <summary>
  /// begin and end forward straight to native code with no result or checks.
  /// </summary>
  public void begin() {
    NeoSharpPINVOKE.Scene_begin(swigCPtr);
  }

  public void end() {
    NeoSharpPINVOKE.Scene_end(swigCPtr);
  }

  /// <summary>
  /// Each prepare call takes one entity by handle; a null entity becomes a zero pointer, and no
  /// pending-exception check follows.
  /// </summary>
  public void prepareCollisionShape(OEntity entity) {
    NeoSharpPINVOKE.Scene_prepareCollisionShape(swigCPtr, OEntity.getCPtr(entity));
  }

  public void prepareCollisionObject(OEntity entity) {
    NeoSharpPINVOKE.Scene_prepareCollisionObject(swigCPtr, OEntity.getCPtr(entity));
  }

  public void prepareConstraints(OEntity entity) {
    NeoSharpPINVOKE.Scene_prepareConstraints(swigCPtr, OEntity.getCPtr(entity));
  }

  /// <summary>
  /// The physics and update calls take only the scene handle and return nothing.
  /// </summary>
  public void preparePhysics() {
    NeoSharpPINVOKE.Scene_preparePhysics(swigCPtr);
  }

  public void updatePhysics() {
    NeoSharpPINVOKE.Scene_updatePhysics(swigCPtr);
  }

  public void update() {
    NeoSharpPINVOKE.Scene_update(swigCPtr);
  }

  public void updateObjectsBehaviors() {
    NeoSharpPINVOKE.Scene_updateObjectsBehaviors(swigCPtr);
  }

  public void drawObjectsBehaviors() {
    NeoSharpPINVOKE.Scene_drawObjectsBehaviors(swigCPtr);
  }

  public void updateObjectsMatrices() {
    NeoSharpPINVOKE.Scene_updateObjectsMatrices(swigCPtr);
  }

  /// <summary>
  /// The camera goes by handle, so null becomes a zero pointer, and no pending-exception check
  /// follows.
  /// </summary>
  public void draw(OCamera camera) {
    NeoSharpPINVOKE.Scene_draw(swigCPtr, OCamera.getCPtr(camera));
  }

}
