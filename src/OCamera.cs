/// <summary>
/// Wraps a native camera object behind the handle in swigCPtr, passing every fog, projection,
/// clipping, clear-color, scene-layer, render-texture and skybox call to the matching
/// NeoSharpPINVOKE function. The constructor hands the upcast pointer to the Object3d base and
/// keeps the original pointer here, so both levels refer to the same native camera. Dispose
/// releases this level first, deleting the native camera only when the wrapper owns it, and then
/// disposes the base. Calls that pass other wrappers check NeoSharpPINVOKE's pending exception
/// afterwards and rethrow it in managed code.
/// </summary>
public class OCamera : Object3d {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native camera; the base receives the upcast
  /// pointer while swigCPtr keeps the camera pointer itself.
  /// </summary>
  internal OCamera(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.OCamera_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Creates a new native camera and marks it as owned, so disposing this wrapper deletes it.
  /// </summary>
  public OCamera() : this(NeoSharpPINVOKE.new_OCamera__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies another camera on the native side; a null camera reaches the native call as a zero
  /// pointer, and any error it reports is rethrown after construction.
  /// </summary>
  public OCamera(OCamera camera) : this(NeoSharpPINVOKE.new_OCamera__SWIG_1(OCamera.getCPtr(camera)), true) {
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null maps to a zero handle so native calls receive a null pointer rather than failing in
  /// managed code.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(OCamera obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers never disposed explicitly, running the same release path from the finalizer.
  /// </summary>
  ~OCamera() {
    Dispose();
  }

  public override void Dispose() {
    // The lock keeps two Dispose calls from interleaving; clearing the ownership flag before the
    // delete and zeroing the handle afterwards make any repeat call skip the native delete.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_OCamera(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Finalization is suppressed only after the native camera is released, so a disposed wrapper
      // never runs Dispose again from the finalizer.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
    public 
 override int getType() {
    int ret = NeoSharpPINVOKE.OCamera_getType(swigCPtr);
    return ret;
  }

  public 
 void enableFog(bool fog) {
    NeoSharpPINVOKE.OCamera_enableFog(swigCPtr, fog);
  }

  public 
 Vector3 getFogColor() {
    // The returned Vector3 is marked as owning its native memory, unlike the pointer-based getters
    // further down.
    Vector3 ret = new Vector3(NeoSharpPINVOKE.OCamera_getFogColor(swigCPtr), true);
    return ret;
  }

  public 
 void setFogColor(Vector3 color) {
    NeoSharpPINVOKE.OCamera_setFogColor(swigCPtr, Vector3.getCPtr(color));
    // An error raised natively while setting the color surfaces here as a managed exception.
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public 
 void enableOrtho(bool ortho) {
    NeoSharpPINVOKE.OCamera_enableOrtho(swigCPtr, ortho);
  }

  public 
 void setFov(float fov) {
    NeoSharpPINVOKE.OCamera_setFov(swigCPtr, fov);
  }

  public 
 void setFogDistance(float fogDistance) {
    NeoSharpPINVOKE.OCamera_setFogDistance(swigCPtr, fogDistance);
  }

  public 
 void setClippingNear(float clippingNear) {
    NeoSharpPINVOKE.OCamera_setClippingNear(swigCPtr, clippingNear);
  }

  public 
 void setClippingFar(float clippingFar) {
    NeoSharpPINVOKE.OCamera_setClippingFar(swigCPtr, clippingFar);
  }

  public 
 bool isOrtho() {
    bool ret = NeoSharpPINVOKE.OCamera_isOrtho(swigCPtr);
    return ret;
  }

  public 
 bool hasFog() {
    bool ret = NeoSharpPINVOKE.OCamera_hasFog(swigCPtr);
    return ret;
  }

  public 
 float getClippingNear() {
    float ret = NeoSharpPINVOKE.OCamera_getClippingNear(swigCPtr);
    return ret;
  }

  public 
 float getClippingFar() {
    float ret = NeoSharpPINVOKE.OCamera_getClippingFar(swigCPtr);
    return ret;
  }

  public 
 float getFov() {
    float ret = NeoSharpPINVOKE.OCamera_getFov(swigCPtr);
    return ret;
  }

  public 
 float getFogDistance() {
    float ret = NeoSharpPINVOKE.OCamera_getFogDistance(swigCPtr);
    return ret;
  }

  public 
 void setClearColor(Vector3 clearColor) {
    NeoSharpPINVOKE.OCamera_setClearColor(swigCPtr, Vector3.getCPtr(clearColor));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public 
 Vector3 getClearColor() {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.OCamera_getClearColor(swigCPtr), true);
    return ret;
  }

  public 
 Vector3 getProjectedPoint(Vector3 point) {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.OCamera_getProjectedPoint(swigCPtr, Vector3.getCPtr(point)), true);
    // Projection is checked for a pending native error before the result is returned, so a failed
    // call throws instead of returning ret.
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public 
 Vector3 getUnProjectedPoint(Vector3 point) {
    Vector3 ret = new Vector3(NeoSharpPINVOKE.OCamera_getUnProjectedPoint(swigCPtr, Vector3.getCPtr(point)), true);
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public 
 Matrix4x4 getCurrentViewMatrix() {
    global::System.IntPtr cPtr = NeoSharpPINVOKE.OCamera_getCurrentViewMatrix(swigCPtr);
    // Wraps the camera's matrix with ownership set to false, and a zero pointer gives null instead
    // of a wrapper.
    Matrix4x4 ret = (cPtr == global::System.IntPtr.Zero) ? null : new Matrix4x4(cPtr, false);
    return ret;
  }

  public 
 Matrix4x4 getCurrentProjMatrix() {
    global::System.IntPtr cPtr = NeoSharpPINVOKE.OCamera_getCurrentProjMatrix(swigCPtr);
    Matrix4x4 ret = (cPtr == global::System.IntPtr.Zero) ? null : new Matrix4x4(cPtr, false);
    return ret;
  }

  public 
 SWIGTYPE_p_int getCurrentViewport() {
    // The viewport comes back as an opaque int pointer wrapper, not owned, and null when the
    // native pointer is zero.
    global::System.IntPtr cPtr = NeoSharpPINVOKE.OCamera_getCurrentViewport(swigCPtr);
    SWIGTYPE_p_int ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_int(cPtr, false);
    return ret;
  }

  public 
 SWIGTYPE_p_Frustum getFrustum() {
    global::System.IntPtr cPtr = NeoSharpPINVOKE.OCamera_getFrustum(swigCPtr);
    SWIGTYPE_p_Frustum ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Frustum(cPtr, false);
    return ret;
  }

  public 
 void setSceneLayer(uint sceneLayer) {
    NeoSharpPINVOKE.OCamera_setSceneLayer(swigCPtr, sceneLayer);
  }

  public 
 uint getSceneLayer() {
    uint ret = NeoSharpPINVOKE.OCamera_getSceneLayer(swigCPtr);
    return ret;
  }

  public 
 void setRenderColorTexture(TextureRef renderColorTexture) {
    // Passing null sends a zero pointer for the color texture; no pending-exception check follows
    // this call.
    NeoSharpPINVOKE.OCamera_setRenderColorTexture(swigCPtr, TextureRef.getCPtr(renderColorTexture));
  }

  public 
 void setRenderDepthTexture(TextureRef renderDepthTexture) {
    NeoSharpPINVOKE.OCamera_setRenderDepthTexture(swigCPtr, TextureRef.getCPtr(renderDepthTexture));
  }

  public 
 TextureRef getRenderColorTexture() {
    global::System.IntPtr cPtr = NeoSharpPINVOKE.OCamera_getRenderColorTexture(swigCPtr);
    // Returns null when no color texture is set; otherwise the TextureRef is marked as not owned.
    TextureRef ret = (cPtr == global::System.IntPtr.Zero) ? null : new TextureRef(cPtr, false);
    return ret;
  }

  public 
 TextureRef getRenderDepthTexture() {
    global::System.IntPtr cPtr = NeoSharpPINVOKE.OCamera_getRenderDepthTexture(swigCPtr);
    TextureRef ret = (cPtr == global::System.IntPtr.Zero) ? null : new TextureRef(cPtr, false);
    return ret;
  }

  public 
 void drawSkybox() {
    NeoSharpPINVOKE.OCamera_drawSkybox(swigCPtr);
  }

  public 
 void loadSkybox(string path) {
    // The path string is forwarded unchanged to the native skybox loader.
    NeoSharpPINVOKE.OCamera_loadSkybox(swigCPtr, path);
  }

  public 
 SWIGTYPE_p_Skybox getSkybox() {
    global::System.IntPtr cPtr = NeoSharpPINVOKE.OCamera_getSkybox(swigCPtr);
    // Gives an opaque, non-owning skybox wrapper, or null when the native pointer is zero.
    SWIGTYPE_p_Skybox ret = (cPtr == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_Skybox(cPtr, false);
    return ret;
  }

  public 
 void updateListener() {
    NeoSharpPINVOKE.OCamera_updateListener(swigCPtr);
  }

  public 
 void enable() {
    NeoSharpPINVOKE.OCamera_enable(swigCPtr);
  }

}
