/*
 * Owns a native sprite batch: addSprite hands it the native pointers of widgets, and draw forwards
 * to native code. The public constructor creates and owns the native instance, and Dispose frees
 * it at most once.
 */
using System;
using System.Runtime.InteropServices;

public class SpriteBatch : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SpriteBatch(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public SpriteBatch() : this(NeoSharpPINVOKE.new_SpriteBatch(), true) {
  }

  internal static HandleRef getCPtr(SpriteBatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SpriteBatch() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only a batch created by this wrapper is deleted; one wrapped with cMemoryOwn false just
        // has its handle zeroed.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_SpriteBatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public void addSprite(Widget s) {
    // A null widget reaches native code as a zero handle through Widget.getCPtr rather than
    // throwing here.
    NeoSharpPINVOKE.SpriteBatch_addSprite(swigCPtr, Widget.getCPtr(s));
  }

  public void draw() {
    NeoSharpPINVOKE.SpriteBatch_draw(swigCPtr);
  }
}
