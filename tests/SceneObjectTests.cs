/*
 * Checks the camera, light, entity and text types by setting each property and reading it back,
 * then drives a whole Scene through one frame. Objects made through a scene's addNew calls are not
 * disposed one by one; only the Scene is. Objects constructed directly are disposed through using
 * declarations. Copy constructors and the addNew overloads that take an existing object are
 * expected to duplicate state, and the overloads given null are expected to throw without adding
 * anything.
 */
using System;
using NeoSharp;
using Xunit;

public class SceneObjectTests {
  [Fact]
  public void KeepsACamerasSettings() {
    using OCamera camera = new OCamera();
    camera.setFov(75);
    camera.setClippingNear(0.5f);
    camera.setClippingFar(500);
    camera.enableOrtho(true);
    camera.enableFog(true);
    camera.setFogColor(new Vector3(0.5f, 0.5f, 0.6f));
    camera.setFogDistance(80);
    camera.setClearColor(new Vector3(0, 0, 1));
    camera.setSceneLayer(2);
    camera.loadSkybox("sky");
    camera.setPosition(new Vector3(0, 0, 5));
    camera.enable();

    Assert.Equal(75f, camera.getFov());
    Assert.Equal(0.5f, camera.getClippingNear());
    Assert.Equal(500f, camera.getClippingFar());
    Assert.True(camera.isOrtho());
    Assert.True(camera.hasFog());
    Assert.Equal(0.6f, camera.getFogColor().z);
    Assert.Equal(80f, camera.getFogDistance());
    Assert.Equal(1f, camera.getClearColor().z);
    Assert.Equal(2u, camera.getSceneLayer());
    Assert.NotNull(camera.getSkybox());
    // With the camera at z = 5, the expected view translation z at index 14 is -5, and the origin
    // is expected to project to z = -5 and unproject to z = 5.
    Assert.Equal(-5f, camera.getCurrentViewMatrix()[14]);
    Assert.Equal(1f, camera.getCurrentProjMatrix()[0]);
    Assert.Equal(-5f, camera.getProjectedPoint(new Vector3(0, 0, 0)).z);
    Assert.Equal(5f, camera.getUnProjectedPoint(new Vector3(0, 0, 0)).z);

    using OCamera copy = new OCamera(camera);
    Assert.Equal(75f, copy.getFov());
    using Object3d plain = new Object3d(camera), blank = new Object3d();
    // Copying the camera into a plain Object3d yields an object that reports the same type as a
    // blank Object3d.
    Assert.Equal(blank.getType(), plain.getType());
  }

  [Fact]
  public void KeepsALightsSettingsAndScalesItsColour() {
    using OLight light = new OLight();
    // Intensity is 1 before any setter runs.
    Assert.Equal(1f, light.getIntensity());
    light.setLightType(LIGHT_TYPES.LIGHT_SPOT);
    light.castShadow(true);
    light.setShadowQuality(1024);
    light.setShadowBias(0.2f);
    light.setShadowBlur(3);
    light.setRadius(40);
    light.setSpotAngle(30);
    light.setSpotExponent(4);
    light.setColor(new Vector3(1, 0.5f, 0.25f));
    light.setIntensity(2);

    Assert.Equal(LIGHT_TYPES.LIGHT_SPOT, light.getLightType());
    Assert.True(light.isCastingShadow());
    Assert.Equal(1024u, light.getShadowQuality());
    Assert.Equal(0.2f, light.getShadowBias());
    Assert.Equal(3f, light.getShadowBlur());
    Assert.Equal(40f, light.getRadius());
    Assert.Equal(30f, light.getSpotAngle());
    Assert.Equal(4f, light.getSpotExponent());
    // The final colour is the colour times the intensity: (1, 0.5, 0.25) × 2 = (2, 1, 0.5).
    Vector3 final = light.getFinalColor();
    Assert.Equal(2f, final.x);
    Assert.Equal(1f, final.y);
    Assert.Equal(0.5f, final.z);
  }

  [Fact]
  public void KeepsAnEntitysAnimationFlagsAndPhysics() {
    using Scene scene = new Scene();
    // The cast selects the overload that takes a mesh reference, because addNewEntity also has an
    // OEntity overload. A null mesh is accepted and later read back as null.
    OEntity door = scene.addNewEntity((SWIGTYPE_p_Neo__MeshRef)null);
    door.setName("door");
    Assert.Null(door.getMesh());
    door.changeAnimation(2);
    door.setAnimationSpeed(0.5f);
    door.setCurrentFrame(3);
    // One update advances the frame by the animation speed, so 3 + 0.5 = 3.5.
    door.update();
    door.enableShadow(true);
    door.enableOccluder(true);
    door.setInvisible(true);
    door.setActive(false);
    Assert.Equal(2u, door.getAnimationId());
    Assert.Equal(0.5f, door.getAnimationSpeed());
    Assert.Equal(3.5f, door.getCurrentFrame());
    Assert.True(door.hasShadow() && door.isOccluder() && door.isInvisible());
    Assert.False(door.isActive());

    // The entity keeps the properties it creates, so the mass set here is read back through
    // door.getPhysicsProperties().
    PhysicsProperties physics = door.createPhysicsProperties();
    physics.setCollisionShape(COLLISION_SHAPE_TYPE.COLLISION_SHAPE_BOX);
    physics.setMass(5);
    physics.setFriction(0.8f);
    physics.setRestitution(0.1f);
    physics.setLinearDamping(0.2f);
    physics.setAngularDamping(0.3f);
    physics.setAngularFactor(0.5f);
    physics.setGhost(true);
    physics.setLinearFactor(new Vector3(1, 0, 1));
    PhysicsConstraint hinge = physics.createConstraint();
    // Constraint settings are public fields written directly, without setters.
    hinge.pivot = new Vector3(0, 1, 0);
    hinge.disableParentCollision = true;

    Assert.Equal(5f, door.getPhysicsProperties().getMass());
    Assert.Equal(0.8f, physics.getFriction());
    Assert.Equal(0.1f, physics.getRestitution());
    Assert.Equal(0.2f, physics.getLinearDamping());
    Assert.Equal(0.3f, physics.getAngularDamping());
    Assert.Equal(0.5f, physics.getAngularFactor());
    Assert.True(physics.isGhost());
    Assert.Equal(0f, physics.getLinearFactor().y);
    Assert.Equal(1f, physics.getConstraint().pivot.y);
    Assert.True(physics.getConstraint().disableParentCollision);

    using PhysicsProperties copy = new PhysicsProperties(physics);
    Assert.Equal(5f, copy.getMass());
    Assert.Equal(1f, copy.getConstraint().pivot.y);
    physics.deleteConstraint();
    Assert.Null(physics.getConstraint());
    Assert.NotNull(copy.getConstraint());
  }

  [Fact]
  public void KeepsATextObject() {
    using Scene scene = new Scene();
    // The cast selects the font-reference overload over the one that copies an OText.
    OText title = scene.addNewText((SWIGTYPE_p_Neo__FontRef)null);
    title.setText("Game\nOver");
    title.setAlign(TEXT_ALIGN_MODES.TEXT_ALIGN_CENTER);
    title.setSize(32);
    title.setColor(new Vector4(1, 0, 0, 0.5f));

    Assert.Equal("Game\nOver", scene.getTextByIndex(0).getText());
    Assert.Equal(TEXT_ALIGN_MODES.TEXT_ALIGN_CENTER, title.getAlign());
    Assert.Equal(32f, title.getSize());
    Assert.Equal(0.5f, title.getColor().w);
    Assert.NotNull(title.getLinesOffset());
    Assert.NotNull(title.getBoundingBox());
    // Passing an existing text adds a copy of the same type, which brings the count to 2.
    Assert.Equal(title.getType(), scene.addNewText(title).getType());
    Assert.Equal(2u, scene.getTextsNumber());
  }

  [Fact]
  public void RunsASceneFromBeginToEnd() {
    using Scene scene = new Scene();
    OCamera camera = scene.addNewCamera();
    OEntity runner = scene.addNewEntity((SWIGTYPE_p_Neo__MeshRef)null);
    runner.setName("runner");
    runner.setAnimationSpeed(2);
    runner.createPhysicsProperties();
    OEntity rope = scene.addNewEntity((SWIGTYPE_p_Neo__MeshRef)null);
    // enablePhysics returns the properties the constraint is created on. The rope is given no
    // parent, and parentObjectId is expected to stay 0.
    PhysicsConstraint tie = rope.enablePhysics().createConstraint();
    scene.addNewSound((SWIGTYPE_p_Neo__SoundRef)null);

    // The asserts below depend on this whole pass: frame 2 comes from one update at speed 2, and
    // the ids for shape, collision object and constraint are expected to be non-zero once physics
    // is prepared.
    scene.begin();
    scene.preparePhysics();
    scene.playLoopSounds();
    scene.update();
    scene.updatePhysics();
    scene.updateObjectsMatrices();
    scene.draw(camera);
    scene.end();

    Assert.Equal(2f, runner.getCurrentFrame());
    Assert.NotEqual(0u, runner.getPhysicsProperties().getShapeId());
    Assert.NotEqual(0u, runner.getPhysicsProperties().getCollisionObjectId());
    Assert.NotEqual(0u, tie.constraintId);
    Assert.Equal(0u, tie.parentObjectId);
    Assert.False(runner.isColliding());
    Assert.Equal(1u, scene.getSoundsNumber());
    Assert.Equal(scene.getSoundByIndex(0).getType(), scene.addNewSound(scene.getSoundByIndex(0)).getType());
  }

  [Fact]
  public void CopyingNullIntoASceneThrows() {
    using Scene scene = new Scene();
    // Each copy overload given null throws ArgumentNullException, and none leaves an object
    // behind, so the count stays 0.
    Assert.Throws<ArgumentNullException>(() => scene.addNewCamera((OCamera)null));
    Assert.Throws<ArgumentNullException>(() => scene.addNewLight((OLight)null));
    Assert.Throws<ArgumentNullException>(() => scene.addNewEntity((OEntity)null));
    Assert.Throws<ArgumentNullException>(() => scene.addNewText((OText)null));
    Assert.Equal(0u, scene.getObjectsNumber());
  }

  [Fact]
  public void PhysicsPropertiesExistOnlyBetweenCreateAndDelete() {
    using OEntity crate = new OEntity((SWIGTYPE_p_Neo__MeshRef)null);
    Assert.Null(crate.getPhysicsProperties());
    crate.createPhysicsProperties();
    Assert.NotNull(crate.getPhysicsProperties());
    crate.deletePhysicsProperties();
    Assert.Null(crate.getPhysicsProperties());
  }
}
