/*
 * Wraps a native sub-game that can only be built from an existing native pointer, because no
 * public constructor exists. update, draw, onBegin and onEnd are virtual, and each forwards to its
 * native counterpart. Dispose deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class SubGame : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SubGame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SubGame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubGame() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete keeps a repeat Dispose from freeing the native
          // object twice.
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_SubGame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// An override replaces the native call unless it calls base.update().
  /// </summary>
  public virtual void update() {
    NeoSharpPINVOKE.SubGame_update(swigCPtr);
  }

  public virtual void draw() {
    NeoSharpPINVOKE.SubGame_draw(swigCPtr);
  }

  public virtual void onBegin() {
    NeoSharpPINVOKE.SubGame_onBegin(swigCPtr);
  }

  public virtual void onEnd() {
    NeoSharpPINVOKE.SubGame_onEnd(swigCPtr);
  }
}
