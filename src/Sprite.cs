/*
 * Wraps a native sprite widget. The public constructor creates and owns one from position, size,
 * texture and label; draw and update forward to native code, and Dispose frees it before Widget's
 * own cleanup.
 */
using System;
using System.Runtime.InteropServices;

public class Sprite : Widget {
  private HandleRef swigCPtr;

  /// <summary>
  /// Widget receives the pointer converted by Sprite_SWIGUpcast, while this class keeps the
  /// original pointer for its own Sprite calls.
  /// </summary>
  internal Sprite(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.Sprite_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public Sprite(uint x, uint y, uint width, uint height, string texture, string label) : this(NeoSharpPINVOKE.new_Sprite(x, y, width, height, texture, label), true) {
  }

  internal static HandleRef getCPtr(Sprite obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Sprite() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the inherited flag before the delete keeps the native object from being freed
          // twice if the finalizer runs Dispose again.
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Sprite(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override void draw(Vector2 offset) {
    NeoSharpPINVOKE.Sprite_draw(swigCPtr, Vector2.getCPtr(offset));
    // A native failure is recorded during the call and rethrown here as a managed exception.
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void update() {
    NeoSharpPINVOKE.Sprite_update(swigCPtr);
  }

  public Vector2 getSize() {
    Vector2 ret = new Vector2(NeoSharpPINVOKE.Sprite_getSize(swigCPtr), true);
    return ret;
  }
}
