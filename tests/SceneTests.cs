/*
 * Covers Scene's scene-wide settings, its lookups by name, index, handle and current camera, and
 * how deleting an object or disposing a handed-out wrapper affects the object count. Objects of
 * every kind share one count, and the indices in the asserts follow the order of the addNew calls.
 */
using System;
using System.Runtime.InteropServices;
using NeoSharp;
using Xunit;

public class SceneTests {
  [Fact]
  public void BuildsAndQueriesAScene() {
    using Scene scene = new Scene();
    scene.setName("level");
    scene.setAmbientLight(new Vector3(0.1f, 0.2f, 0.3f));
    scene.setGravity(new Vector3(0, 0, -2));
    scene.setDataMode(M_DATA_MODES.M_DATA_DYNAMIC);
    scene.setScriptFilename("level.lua");
    scene.setCurrentFrame(12);
    OCamera first = scene.addNewCamera();
    OCamera second = scene.addNewCamera();
    second.setName("eye");
    scene.addNewLight().setName("sun");
    scene.addNewGroup().setName("crate");

    Assert.Equal("level", scene.getName());
    Assert.Equal(0.2f, scene.getAmbientLight().y);
    Assert.Equal(-2f, scene.getGravity().z);
    Assert.Equal(M_DATA_MODES.M_DATA_DYNAMIC, scene.getDataMode());
    Assert.Equal("level.lua", scene.getScriptFilename());
    Assert.Equal(12, scene.getCurrentFrame());
    // Two cameras, one light and one group make 4, and the group added last sits at index 3.
    Assert.Equal(4u, scene.getObjectsNumber());
    Assert.Equal(2u, scene.getCamerasNumber());
    Assert.Equal(1u, scene.getLightsNumber());
    Assert.Equal("sun", scene.getLightByName("sun").getName());
    Assert.Equal("eye", scene.getCameraByIndex(1).getName());
    Assert.Equal("crate", scene.getObjectByIndex(3).getName());
    Assert.Equal(second.getId(), scene.getObjectByHandle(second.getId()).getId());
    // With no camera chosen, the first camera added is current. The argument 1 then selects the
    // second camera, named eye.
    Assert.Equal(first.getId(), scene.getCurrentCamera().getId());
    scene.setCurrentCameraId(1);
    Assert.Equal("eye", scene.getCurrentCamera().getName());

    // Four bytes of unmanaged memory receive the index written through the unsigned int pointer,
    // and the finally block frees them.
    IntPtr slot = Marshal.AllocHGlobal(4);
    try {
      Assert.True(scene.getObjectIndex("crate", new SWIGTYPE_p_unsigned_int(slot, false)));
      Assert.Equal(3, Marshal.ReadInt32(slot));
      Assert.False(scene.getObjectIndex("nothing", new SWIGTYPE_p_unsigned_int(slot, false)));
    } finally {
      Marshal.FreeHGlobal(slot);
    }

    scene.deleteObject(scene.getObjectByName("sun"));
    Assert.Equal(3u, scene.getObjectsNumber());
    Assert.Equal(0u, scene.getLightsNumber());
  }

  [Fact]
  public void LookUpOfAnUnknownNameReturnsNull() {
    using Scene scene = new Scene();
    scene.addNewGroup().setName("crate");
    Assert.Null(scene.getObjectByName("barrel"));
    // Lookups are made per kind, so a group named crate is not found as a camera. A scene with no
    // cameras has no current camera.
    Assert.Null(scene.getCameraByName("crate"));
    Assert.Null(scene.getCurrentCamera());
  }

  [Fact]
  public void DisposingAHandedOutWrapperLeavesTheObjectInTheScene() {
    using Scene scene = new Scene();
    Object3d crate = scene.addNewGroup();
    crate.setName("crate");
    // Disposing the wrapper returned by addNewGroup leaves the scene's object in place and still
    // findable by name.
    crate.Dispose();
    Assert.Equal(1u, scene.getObjectsNumber());
    Assert.Equal("crate", scene.getObjectByName("crate").getName());
  }
}
