/*
 * Wraps a native widget and forwards draw, draw with an offset, and update by handle. Derived
 * wrappers such as Button pass in an upcast pointer and share swigCMemOwn, so whichever Dispose
 * clears the flag first is the one that deletes.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the 2D widgets: a rectangle with a label.
/// </summary>
public class Widget : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// A derived Dispose clears this before calling down here, so an owned object is deleted through
  /// the most derived type only.
  /// </summary>
  protected bool swigCMemOwn;

  internal Widget(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Widget obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Widget() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Widget(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void draw() {
    NeoSharpPINVOKE.Widget_draw__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// A null offset is sent as a zero handle, and any exception the native side leaves pending is
  /// rethrown right after the call.
  /// </summary>
  public virtual void draw(Vector2 offset) {
    NeoSharpPINVOKE.Widget_draw__SWIG_1(swigCPtr, Vector2.getCPtr(offset));
    if (NeoSharpPINVOKE.SWIGPendingException.Pending) throw NeoSharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void update() {
    NeoSharpPINVOKE.Widget_update(swigCPtr);
  }
}
