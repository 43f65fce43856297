/*
 * Exercises the physics, sound, script and input contexts through their wrappers. Native ids come
 * back through unsigned int pointers, so each test allocates HGlobal slots, wraps them without
 * ownership, reads the id with ReadInt32 after the call and frees the slots in finally. The tests
 * check state after a sequence of calls: forces adding up, play, pause and stop states, script
 * arguments read back, and key and axis state across a flush.
 */
using System;
using System.Runtime.InteropServices;
using NeoSharp;
using Xunit;

public class ContextTests {
  // Native memory for ids handed out through unsigned int* and for raw buffers.
  static IntPtr[] Alloc(int count, int bytes) {
    IntPtr[] slots = new IntPtr[count];
    for (int i = 0; i < count; i++) slots[i] = Marshal.AllocHGlobal(bytes);
    return slots;
  }

  static void Free(IntPtr[] slots) {
    foreach (IntPtr p in slots) Marshal.FreeHGlobal(p);
  }

  /// <summary>
  /// false means the wrapper doesn't own the slot, so only Free releases that memory.
  /// </summary>
  static SWIGTYPE_p_unsigned_int Id(IntPtr p) {
    return new SWIGTYPE_p_unsigned_int(p, false);
  }

  [Fact]
  public void MovesARigidBodyThroughTheContext() {
    using PhysicsContext physics = new PhysicsContext();
    IntPtr[] ids = Alloc(2, 4);
    try {
      physics.init(new Vector3(-100, -100, -100), new Vector3(100, 100, 100));
      physics.setWorldGravity(new Vector3(0, 0, -10));
      physics.createBoxShape(Id(ids[0]), new Vector3(1, 1, 1));
      // createBoxShape has written the new id into the slot; it is read as an int and cast to
      // uint.
      uint shape = (uint)Marshal.ReadInt32(ids[0]);
      physics.createRigidBody(Id(ids[1]), shape, new Vector3(1, 2, 3), new Quaternion(0, 0, 0, 1), 4);
      uint body = (uint)Marshal.ReadInt32(ids[1]);
      Assert.NotEqual(shape, body);

      physics.setObjectMass(body, 8);
      physics.setObjectTransform(body, new Vector3(5, 6, 7), new Quaternion(0, 0, 1, 0));
      // Forces accumulate: 1 and then 2 along x give the 3 checked on force.x below.
      physics.addCentralForce(body, new Vector3(1, 0, 0));
      physics.addCentralForce(body, new Vector3(2, 0, 0));
      physics.addTorque(body, new Vector3(0, 0, 3));
      physics.updateSimulation();

      Vector3 position = new Vector3(0, 0, 0);
      Quaternion rotation = new Quaternion(0, 0, 0, 0);
      physics.getObjectTransform(body, position, rotation);
      Assert.Equal(6f, position.y);
      // The rotation set as (0, 0, 1, 0) reads back with z equal to 1.
      Assert.Equal(1f, rotation.z);
      Vector3 force = new Vector3(0, 0, 0), torque = new Vector3(0, 0, 0);
      physics.getCentralForce(body, force);
      physics.getTorque(body, torque);
      Assert.Equal(3f, force.x);
      Assert.Equal(3f, torque.z);
      // clearForces zeroes the accumulated force, so the same vector now reads back 0.
      physics.clearForces(body);
      physics.getCentralForce(body, force);
      Assert.Equal(0f, force.x);
      Assert.False(physics.isRayHit(new Vector3(0, 0, 10), new Vector3(0, 0, -10)));

      // deleteObject takes the id slot, not the id value; afterwards a fresh zero vector still has
      // y 0 after the transform read.
      physics.deleteObject(Id(ids[1]));
      Vector3 gone = new Vector3(0, 0, 0);
      physics.getObjectTransform(body, gone, rotation);
      Assert.Equal(0f, gone.y);
    } finally {
      Free(ids);
    }
  }

  [Fact]
  public void PlaysPausesAndStopsASource() {
    using SoundContext sound = new SoundContext();
    using Sound clip = new Sound();
    IntPtr[] ids = Alloc(3, 4);
    try {
      sound.initContext();
      // 88200 bytes of stereo 16-bit sound at 22050 Hz is 4 bytes per frame times 22050 frames, so
      // the buffer lasts 1 second.
      clip.create(SOUND_FORMAT.SOUND_FORMAT_STEREO_16, 88200, 22050);
      Assert.Equal(88200u, clip.getSize());
      sound.createBuffer(Id(ids[0]));
      uint buffer = (uint)Marshal.ReadInt32(ids[0]);
      sound.sendBufferSound(buffer, clip);
      Assert.Equal(1f, sound.getBufferDuration(buffer));

      sound.createSource(Id(ids[1]), buffer);
      uint source = (uint)Marshal.ReadInt32(ids[1]);
      // The offset set before playing is what getSourceTimePos reports while paused, 0.25.
      sound.setSourceOffset(source, 0.25f);
      sound.playSource(source);
      Assert.True(sound.isSourcePlaying(source));
      sound.pauseSource(source);
      Assert.True(sound.isSourcePaused(source));
      Assert.False(sound.isSourcePlaying(source));
      Assert.Equal(0.25f, sound.getSourceTimePos(source));
      // After stop, neither the playing nor the paused state is set, and the offset is back at 0.
      sound.stopSource(source);
      Assert.False(sound.isSourcePaused(source) || sound.isSourcePlaying(source));
      Assert.Equal(0f, sound.getSourceOffset(source));

      // queueSourceBuffer reads buffer ids from the slot, so the id is written there first.
      Marshal.WriteInt32(ids[2], (int)buffer);
      sound.queueSourceBuffer(source, Id(ids[2]), 1);
      Assert.Equal(1u, sound.getSourceBuffersQueued(source));
      // The slot is zeroed so that the later read proves unqueueSourceBuffer wrote the buffer id
      // back into it.
      Marshal.WriteInt32(ids[2], 0);
      sound.unqueueSourceBuffer(source, Id(ids[2]), 1);
      Assert.Equal((int)buffer, Marshal.ReadInt32(ids[2]));
      Assert.Equal(0u, sound.getSourceBuffersQueued(source));
    } finally {
      Free(ids);
    }
  }

  [Fact]
  public void ReadsBackPushedArgumentsAndFindsRegisteredFunctions() {
    using ScriptContext script = new ScriptContext();
    script.init();
    Assert.False(script.runString(""));
    Assert.True(script.runString("x = 1"));
    // Registered with a null function; starting a call only needs a known name, so fly fails and
    // jump succeeds.
    script.addFunction("jump", null);
    Assert.False(script.startCallFunction("fly"));
    Assert.True(script.startCallFunction("jump"));

    // Two 12-byte blocks of three ints each: one to push from, one for getIntArray to fill.
    IntPtr[] arrays = Alloc(2, 12);
    try {
      Marshal.Copy(new[] { 4, 5, 6 }, 0, arrays[0], 3);
      script.pushInteger(3);
      script.pushFloat(1.5f);
      script.pushString("hop");
      script.pushBoolean(true);
      script.pushIntArray(new SWIGTYPE_p_int(arrays[0], false), 3);
      // The count 5 matches the five pushes, which are then read back as arguments 0 to 4.
      Assert.True(script.endCallFunction(5));

      Assert.Equal(5u, script.getArgsNumber());
      Assert.Equal(3, script.getInteger(0));
      Assert.Equal(1.5f, script.getFloat(1));
      // The float at index 1 counts as a number, and the string at index 2 does not.
      Assert.True(script.isNumber(1));
      Assert.False(script.isNumber(2));
      Assert.Equal("hop", script.getString(2));
      Assert.True(script.getBoolean(3));
      script.getIntArray(4, new SWIGTYPE_p_int(arrays[1], false), 3);
      int[] back = new int[3];
      Marshal.Copy(arrays[1], back, 0, 3);
      Assert.Equal(new[] { 4, 5, 6 }, back);
      // True only for jump with 5 arguments; 6 arguments and the unregistered fly give false.
      Assert.True(script.isFunctionOk("jump", 5));
      Assert.False(script.isFunctionOk("jump", 6));
      Assert.False(script.isFunctionOk("fly", 0));
    } finally {
      Free(arrays);
    }
  }

  [Fact]
  public void TracksKeysAxesAndTouchesThroughAFrame() {
    using InputContext input = new InputContext();
    input.createKey("SPACE");
    // MOUSE_X is created with true and STICK without it; after flush MOUSE_X drops to 0 while
    // STICK keeps 0.25.
    input.createAxis("MOUSE_X", true);
    input.createAxis("STICK");
    input.createProperty("TOUCHES");

    input.downKey("SPACE");
    input.setAxis("MOUSE_X", 0.5f);
    input.setAxis("STICK", 0.25f);
    input.setProperty("TOUCHES", 2);
    // Touch 1 moves from (10, 20) to (15, 25), so the current x reads 15 and the last x reads 10.
    input.beginTouch(1, new Vector2(10, 20));
    input.updateTouch(1, new Vector2(15, 25));
    Assert.True(input.isKeyPressed("SPACE"));
    Assert.True(input.onKeyDown("SPACE"));
    Assert.Equal(0.5f, input.getAxis("MOUSE_X"));
    Assert.Equal(2, input.getProperty("TOUCHES"));
    Assert.Equal(TOUCH_PHASE.TOUCH_UPDATE, input.getTouchPhase(1));
    Assert.Equal(15f, input.getTouchPosition(1).x);
    Assert.Equal(10f, input.getLastTouchPosition(1).x);

    // After flush SPACE is still held but no longer counts as just pressed.
    input.flush();
    Assert.True(input.isKeyPressed("SPACE"));
    Assert.False(input.onKeyDown("SPACE"));
    Assert.Equal(0f, input.getAxis("MOUSE_X"));
    Assert.Equal(0.25f, input.getAxis("STICK"));

    // Releasing makes isKeyPressed false and onKeyUp true; touch 2 was never used, so it reports
    // TOUCH_NONE.
    input.upKey("SPACE");
    input.endTouch(1, new Vector2(16, 26));
    Assert.False(input.isKeyPressed("SPACE"));
    Assert.True(input.onKeyUp("SPACE"));
    Assert.Equal(TOUCH_PHASE.TOUCH_END, input.getTouchPhase(1));
    Assert.Equal(TOUCH_PHASE.TOUCH_NONE, input.getTouchPhase(2));
  }

  [Fact]
  public void ATouchWithANullPointThrows() {
    using InputContext input = new InputContext();
    // Both null points throw and touch 1 stays at TOUCH_NONE, so no touch was recorded.
    Assert.Throws<ArgumentNullException>(() => input.beginTouch(1, null));
    Assert.Throws<ArgumentNullException>(() => input.cancelTouch(1, null));
    Assert.Equal(TOUCH_PHASE.TOUCH_NONE, input.getTouchPhase(1));
  }

  [Fact]
  public void AnUnknownKeyOrAxisIsNotPressedAndZero() {
    using InputContext input = new InputContext();
    // Neither name was created first, so downKey and setAxis leave no trace.
    input.downKey("F13");
    input.setAxis("WHEEL", 3);
    Assert.False(input.isKeyPressed("F13"));
    Assert.False(input.onKeyDown("F13"));
    Assert.Equal(0f, input.getAxis("WHEEL"));
  }
}
