/*
 * Wraps a native game object behind a handle and forwards every call through NeoSharpPINVOKE with
 * the stored pointer. The public constructor creates the native object and owns it. Dispose or the
 * finalizer deletes it at most once, then zeroes the pointer, so later calls pass a null handle.
 */
using System;
using System.Runtime.InteropServices;

public class NeoGame : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers built with false only borrow the
  /// pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal NeoGame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public NeoGame() : this(NeoSharpPINVOKE.new_NeoGame(), true) {
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so native code receives a null pointer rather than
  /// the call throwing.
  /// </summary>
  internal static HandleRef getCPtr(NeoGame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NeoGame() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The zero check and clearing the ownership flag before deleting make a second Dispose, such
      // as the finalizer after an explicit call, do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_NeoGame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public float getFrameDelta() {
    float ret = NeoSharpPINVOKE.NeoGame_getFrameDelta(swigCPtr);
    return ret;
  }

  public bool isRunning() {
    bool ret = NeoSharpPINVOKE.NeoGame_isRunning(swigCPtr);
    return ret;
  }

  public bool hasPostEffects() {
    bool ret = NeoSharpPINVOKE.NeoGame_hasPostEffects(swigCPtr);
    return ret;
  }

  public void enablePostEffects() {
    NeoSharpPINVOKE.NeoGame_enablePostEffects(swigCPtr);
  }

  public void disablePostEffects() {
    NeoSharpPINVOKE.NeoGame_disablePostEffects(swigCPtr);
  }

  public SWIGTYPE_p_PostProcessor getPostProcessor() {
    IntPtr cPtr = NeoSharpPINVOKE.NeoGame_getPostProcessor(swigCPtr);
    // The post processor wrapper does not own its pointer, so disposing it leaves the native
    // object alone; a zero pointer gives null.
    SWIGTYPE_p_PostProcessor ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PostProcessor(cPtr, false);
    return ret;
  }

  public void begin() {
    NeoSharpPINVOKE.NeoGame_begin(swigCPtr);
  }

  public void end() {
    NeoSharpPINVOKE.NeoGame_end(swigCPtr);
  }

  public virtual void update() {
    NeoSharpPINVOKE.NeoGame_update(swigCPtr);
  }

  public virtual void draw() {
    NeoSharpPINVOKE.NeoGame_draw(swigCPtr);
  }

  public virtual void onBegin() {
    NeoSharpPINVOKE.NeoGame_onBegin(swigCPtr);
  }

  public virtual void onEnd() {
    NeoSharpPINVOKE.NeoGame_onEnd(swigCPtr);
  }

  public virtual void onBeginLevel() {
    NeoSharpPINVOKE.NeoGame_onBeginLevel(swigCPtr);
  }

  public virtual void onEndLevel() {
    NeoSharpPINVOKE.NeoGame_onEndLevel(swigCPtr);
  }

  public virtual void onBeginScene() {
    NeoSharpPINVOKE.NeoGame_onBeginScene(swigCPtr);
  }

  public virtual void onEndScene() {
    NeoSharpPINVOKE.NeoGame_onEndScene(swigCPtr);
  }

  public void registerSubGame(SubGame g) {
    NeoSharpPINVOKE.NeoGame_registerSubGame(swigCPtr, SubGame.getCPtr(g));
  }

}
