/*
 * Builds the five showroom car models and readies them for painting. InitAllCars turns each slot's
 * type number into a prefab, copies it at carPosTransform, then calls PositionVisuals and
 * GetRenderers in that order. PositionVisuals gives each model the world height for its type,
 * hangs all five under carPosTransform and centres them on it. GetRenderers then stores two
 * renderers per model in visual1renderer to visual5renderer. Car1Type to Car5Type must be set
 * before InitAllCars runs, and both tables, prefab and height, are keyed by the same numbers 1 to
 * 12.
 */
using UnityEngine;

public partial class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Builds one display model for each of the five car slots, all at the single showroom spot
    /// carPosTransform. Each CarNType selects the prefab at "Cars/Visual/Visual&lt;N&gt;" for N
    /// from 1 to 12. These prefabs must exist under a Resources folder. If one is missing,
    /// Resources.Load returns null and Instantiate throws, so the later slots are never built.
    /// </summary>
    void InitAllCars()
    {
        #region FirstCarInitialize
        // A type outside 1 to 12 matches no case and leaves visual1 holding whatever it held
        // before. PositionVisuals then uses that value unchanged. The same holds for the other
        // four slots below.
        switch (Car1Type)
        {
            // The case number is the number at the end of the resource path: type 1 loads Visual1
            // and type 12 loads Visual12. The path is taken relative to a Resources folder.
            case 1:
                // The copy takes the spot's world position and rotation. This rotation survives
                // the later SetParent, so the model ends up with no extra rotation relative to the
                // spot.
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 2:
                // Types 1 and 2 load different prefabs but share the height 0.910 in
                // PositionVisuals. Height is keyed only by the type number, so swapping the prefab
                // behind a number here leaves that number's height unchanged.
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 3:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 4:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 5:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 6:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 7:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 8:
                // Resources.Load is called again for every slot, even when several slots share a
                // type. Instantiate then makes a new scene object from the loaded prefab each
                // time.
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 9:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 10:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 11:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
                break;
            // 12 is the highest type with a prefab here. The height table in PositionVisuals also
            // stops at 12, so the two tables cover the same range.
            case 12:
                visual1 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
                break;
        }
        #endregion

        #region SecondCarInitialize
        // The second to fifth blocks use the same type-to-prefab table as the first. A new car
        // type needs a matching case in all five blocks here and in all five blocks of
        // PositionVisuals.
        switch (Car2Type)
        {
            // When Car2Type equals Car1Type, visual2 is copied from the same prefab as visual1.
            // Each Instantiate call still makes its own object, so the two slots get separate
            // models and, later, separate renderers.
            case 1:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 2:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 3:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 4:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 5:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 6:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 7:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 8:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 9:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 10:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 11:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 12:
                visual2 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
                break;
        }
        #endregion

        #region ThirdCarInitialize
        // Every model is copied straight to carPosTransform's world position. Until
        // PositionVisuals runs, all the models built so far overlap there at the prefab's own
        // pivot.
        switch (Car3Type)
        {
            case 1:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 2:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 3:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 4:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 5:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 6:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 7:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 8:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 9:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 10:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 11:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 12:
                visual3 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
                break;
        }
        #endregion

        #region FourthCarInitialize
        // If the prefab for this slot is missing, the method stops after visual1 to visual3 are
        // built. Those three stay in the scene but are never positioned, parented or recorded in
        // the renderer arrays, because PositionVisuals and GetRenderers are not reached.
        switch (Car4Type)
        {
            case 1:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 2:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 3:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 4:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 5:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 6:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 7:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 8:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 9:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 10:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 11:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 12:
                visual4 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
                break;
        }
        #endregion

        #region FifthCarInitialize
        // Last slot. InitAllCars itself destroys no earlier model. A second call adds five more
        // models under carPosTransform and overwrites visual1 to visual5, so no field refers to
        // the earlier models any more.
        switch (Car5Type)
        {
            case 1:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual1"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 2:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual2"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 3:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual3"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 4:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual4"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 5:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual5"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 6:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual6"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 7:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual7"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 8:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual8"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 9:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual9"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 10:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual10"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 11:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual11"), carPosTransform.position, carPosTransform.rotation);
                break;
            case 12:
                visual5 = Instantiate(Resources.Load<GameObject>("Cars/Visual/Visual12"), carPosTransform.position, carPosTransform.rotation);
                break;
        }
        #endregion

        // Runs only after all five slots are built, because PositionVisuals reads and reparents
        // every one of visual1 to visual5.
        PositionVisuals();

        // Called last, once all five models exist and sit at their final place under the spot.
        GetRenderers();
    }
    /// <summary>
    /// Puts each slot's model at its type's height and then hangs it under carPosTransform, centred
    /// on it. It needs visual1 to visual5 to be set. Each one is dereferenced without a check, so a
    /// slot left unset by InitAllCars stops the method at that slot.
    /// </summary>
    void PositionVisuals()
    {
        #region FirstVisualPositioning
        // Each type's height is a world-space y value, applied while the model has no parent yet.
        // Types 1 and 2 share 0.910, 3 and 6 share 0.440, and 5 and 10 share 0.560. The height
        // table is repeated in all five blocks, so a changed height has to be changed in every
        // block to keep the slots consistent.
        switch (Car1Type)
        {
            // The new x is the model's current world x, which InitAllCars took from
            // carPosTransform. Only the y comes from this table.
            case 1:
                // The y here is absolute, not an offset from the spot. Whatever height the spot
                // has, a type 1 model starts at world y 0.910.
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.910f, visual1.transform.position.x);
                break;
            case 2:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.910f, visual1.transform.position.x);
                break;
            case 3:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.440f, visual1.transform.position.x);
                break;
            case 4:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.870f, visual1.transform.position.x);
                break;
            case 5:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.560f, visual1.transform.position.x);
                break;
            case 6:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.440f, visual1.transform.position.x);
                break;
            case 7:
                // Types 7, 8 and 9 sit much lower, between 0.030 and 0.080. For a spot at world y
                // 0.200 with no rotation or scaling, a type 8 model set to 0.030 gets local y
                // 0.030 - 0.200 = -0.170 after parenting, below the spot's origin.
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.060f, visual1.transform.position.x);
                break;
            case 8:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.030f, visual1.transform.position.x);
                break;
            case 9:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.080f, visual1.transform.position.x);
                break;
            case 10:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.560f, visual1.transform.position.x);
                break;
            case 11:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.510f, visual1.transform.position.x);
                break;
            case 12:
                visual1.transform.position = new Vector3(visual1.transform.position.x, 0.580f, visual1.transform.position.x);
                break;
        }
        #endregion

        #region SecondVisualPositioning
        // The height depends only on the type and not on the slot. Two slots of the same type
        // therefore end at the same local y after parenting.
        switch (Car2Type)
        {
            case 1:
                // visual2 follows the same rule as visual1. Its world y is replaced here, and its
                // x and z are settled by the centring step at the end.
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.910f, visual2.transform.position.x);
                break;
            case 2:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.910f, visual2.transform.position.x);
                break;
            case 3:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.440f, visual2.transform.position.x);
                break;
            case 4:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.870f, visual2.transform.position.x);
                break;
            case 5:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.560f, visual2.transform.position.x);
                break;
            case 6:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.440f, visual2.transform.position.x);
                break;
            case 7:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.060f, visual2.transform.position.x);
                break;
            case 8:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.030f, visual2.transform.position.x);
                break;
            case 9:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.080f, visual2.transform.position.x);
                break;
            case 10:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.560f, visual2.transform.position.x);
                break;
            case 11:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.510f, visual2.transform.position.x);
                break;
            case 12:
                visual2.transform.position = new Vector3(visual2.transform.position.x, 0.580f, visual2.transform.position.x);
                break;
        }
        #endregion

        #region ThirdVisualPositioning
        // A type with a prefab case in InitAllCars but no case here keeps its copy height, which
        // is the spot's world y. Parenting then gives it local position (0, 0, 0), whatever the
        // spot's rotation or scale.
        switch (Car3Type)
        {
            case 1:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.910f, visual3.transform.position.x);
                break;
            case 2:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.910f, visual3.transform.position.x);
                break;
            case 3:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.440f, visual3.transform.position.x);
                break;
            case 4:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.870f, visual3.transform.position.x);
                break;
            case 5:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.560f, visual3.transform.position.x);
                break;
            case 6:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.440f, visual3.transform.position.x);
                break;
            case 7:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.060f, visual3.transform.position.x);
                break;
            case 8:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.030f, visual3.transform.position.x);
                break;
            case 9:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.080f, visual3.transform.position.x);
                break;
            case 10:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.560f, visual3.transform.position.x);
                break;
            case 11:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.510f, visual3.transform.position.x);
                break;
            case 12:
                visual3.transform.position = new Vector3(visual3.transform.position.x, 0.580f, visual3.transform.position.x);
                break;
        }
        #endregion

        #region FourthVisualPositioning
        // Each switch writes only its own slot's position, so the five blocks give the same result
        // in any order. Parenting below waits until every height is set.
        switch (Car4Type)
        {
            case 1:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.910f, visual4.transform.position.x);
                break;
            case 2:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.910f, visual4.transform.position.x);
                break;
            case 3:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.440f, visual4.transform.position.x);
                break;
            case 4:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.870f, visual4.transform.position.x);
                break;
            case 5:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.560f, visual4.transform.position.x);
                break;
            case 6:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.440f, visual4.transform.position.x);
                break;
            case 7:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.060f, visual4.transform.position.x);
                break;
            case 8:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.030f, visual4.transform.position.x);
                break;
            case 9:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.080f, visual4.transform.position.x);
                break;
            case 10:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.560f, visual4.transform.position.x);
                break;
            case 11:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.510f, visual4.transform.position.x);
                break;
            case 12:
                visual4.transform.position = new Vector3(visual4.transform.position.x, 0.580f, visual4.transform.position.x);
                break;
        }
        #endregion

        #region FifthVisualPositioning
        switch (Car5Type)
        {
            case 1:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.910f, visual5.transform.position.x);
                break;
            case 2:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.910f, visual5.transform.position.x);
                break;
            case 3:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.440f, visual5.transform.position.x);
                break;
            case 4:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.870f, visual5.transform.position.x);
                break;
            case 5:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.560f, visual5.transform.position.x);
                break;
            case 6:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.440f, visual5.transform.position.x);
                break;
            case 7:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.060f, visual5.transform.position.x);
                break;
            case 8:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.030f, visual5.transform.position.x);
                break;
            case 9:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.080f, visual5.transform.position.x);
                break;
            case 10:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.560f, visual5.transform.position.x);
                break;
            case 11:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.510f, visual5.transform.position.x);
                break;
            case 12:
                visual5.transform.position = new Vector3(visual5.transform.position.x, 0.580f, visual5.transform.position.x);
                break;
        }
        #endregion

        // SetParent with one argument keeps the world position. The world height set above
        // therefore becomes a local y measured from the spot. For example, if the spot has world y
        // 0.200 and no rotation or scaling, a type 3 model at world 0.440 gets local y 0.240. This
        // conversion is why the heights are applied before parenting, not after.
        visual1.transform.SetParent(carPosTransform);
        // All five models hang under the same transform, so moving, rotating or hiding
        // carPosTransform affects every slot together.
        visual2.transform.SetParent(carPosTransform);
        // Each SetParent keeps that model's own world position, so the order of these calls
        // changes no model's final place.
        visual3.transform.SetParent(carPosTransform);
        // Scaling on the spot changes the local y as well. With spot y 0.200 and a uniform scale
        // of 2, a type 3 model at world 0.440 gets local y (0.440 - 0.200) / 2 = 0.120, while it
        // stays at world 0.440.
        visual4.transform.SetParent(carPosTransform);
        visual5.transform.SetParent(carPosTransform);

        // Zeroes only local x and z. This centres the model on the spot and keeps the local y
        // produced by the parenting step above. It must run after SetParent, because before that
        // localPosition is world position and zeroing it would move the model to the world origin.
        visual1.transform.localPosition = new Vector3(0f, visual1.transform.localPosition.y, 0f);
        // The second to fifth models get the same centring. All five end up stacked at the spot's
        // centre, each at its own type's height.
        visual2.transform.localPosition = new Vector3(0f, visual2.transform.localPosition.y, 0f);
        // The x and z zeroed here are local, along the spot's own axes. On a rotated spot the
        // model still ends on the line through the spot's origin along the spot's up axis, at its
        // local y.
        visual3.transform.localPosition = new Vector3(0f, visual3.transform.localPosition.y, 0f);
        // Traced end to end, a spot at world (3, 0.200, 5) with no rotation or scaling leaves a
        // type 5 model at local (0, 0.360, 0), which is world (3, 0.560, 5).
        visual4.transform.localPosition = new Vector3(0f, visual4.transform.localPosition.y, 0f);
        visual5.transform.localPosition = new Vector3(0f, visual5.transform.localPosition.y, 0f);
    }

    /// <summary>
    /// Keeps the renderers of each model's two parts, so that UpdateCarTexture can paint them.
    /// </summary>
    void GetRenderers()
    {
        // GetChild(0) and GetChild(1) read the model's first two direct children in hierarchy
        // order. Every prefab must keep its two paintable parts as its first two children, and a
        // prefab with fewer than two children makes GetChild fail here.
        visual1renderer[0] = visual1.transform.GetChild(0).GetComponent<Renderer>();
        // GetComponent gives null when that child has no Renderer. The value is stored without a
        // check, so the problem only shows later, where the entry is used.
        visual1renderer[1] = visual1.transform.GetChild(1).GetComponent<Renderer>();
        // visual1renderer to visual5renderer must already be arrays of length at least 2. A null
        // array throws NullReferenceException and a shorter one throws IndexOutOfRangeException.
        visual2renderer[0] = visual2.transform.GetChild(0).GetComponent<Renderer>();
        visual2renderer[1] = visual2.transform.GetChild(1).GetComponent<Renderer>();
        // Only a renderer on the child itself is taken. Renderers further down that child's
        // hierarchy are not collected.
        visual3renderer[0] = visual3.transform.GetChild(0).GetComponent<Renderer>();
        visual3renderer[1] = visual3.transform.GetChild(1).GetComponent<Renderer>();
        // Entries are overwritten, not appended. After a repeated InitAllCars, each array refers
        // only to the newest models.
        visual4renderer[0] = visual4.transform.GetChild(0).GetComponent<Renderer>();
        visual4renderer[1] = visual4.transform.GetChild(1).GetComponent<Renderer>();
        // If any earlier GetChild or array access fails, this line and the rest are not reached,
        // and the later arrays keep their previous entries.
        visual5renderer[0] = visual5.transform.GetChild(0).GetComponent<Renderer>();
        visual5renderer[1] = visual5.transform.GetChild(1).GetComponent<Renderer>();
    }
}
