/*
 * Wraps a native Button, keeping its own pointer while the Widget base receives the upcast one.
 * Dispose deletes the native object only when this wrapper owns it, zeroes the handle so repeat
 * calls do nothing, then lets Widget run its own Dispose.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A clickable widget; ThemedButton draws it with the theme.
/// </summary>
public class Button : Widget {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base and this class hold different pointers to the same native object.
  /// </summary>
  internal Button(IntPtr cPtr, bool cMemoryOwn) : base(NeoSharpPINVOKE.Button_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Button obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Button() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is shared with Widget, so clearing it first stops the base Dispose from
          // deleting the object a second time.
          swigCMemOwn = false;
          NeoSharpPINVOKE.delete_Button(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}
