/*
 * Keeps the app's settings in two forms: the static GlobalData that running code reads and writes,
 * and the serializable GlobalD, whose fields have the same names, for saving them. GlobalD writes
 * and reads each value under a string key through ISerializable. GlobalDBinder limits the types a
 * settings stream may name to GlobalD and direction. The int limits slowerlimitx, supperlimitx and
 * their y pair exist only in GlobalData and are not saved; Obj_Load fills them from the screen.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.Serialization;

namespace test
{
    /// <summary>
    /// GetObjectData and the serialization constructor must use the same keys and types. GetValue
    /// throws SerializationException when a key is absent, so a new field needs its read guarded to
    /// load streams that lack it.
    /// </summary>
    [Serializable]
    public class GlobalD : ISerializable
    {
        /// <summary>
        /// These defaults apply to a GlobalD built with the parameterless constructor and differ
        /// from GlobalData's, for example 20 rather than 17 for size.
        /// </summary>
        public int objsizex = 20, objsizey = 20;
        public int objspeed = 10;
        public int objcount = 20;
        public bool showstartup = true;
        public int opacity = 75;
        public float lowerlimitx, upperlimitx = 100;
        public float lowerlimity, upperlimity = 100;
        public direction dir = direction.u2do;
        public bool r2l = false;
        public bool l2r = true;
        public bool u2d = false;
        public bool d2u = false;
        public bool oscillate = true;
        public int currenttime = 0;
        public bool activenow = true;
        /// <summary>
        /// Stamped when the object is built; the serialization constructor replaces it with the
        /// stored value, so a loaded object keeps the saved time.
        /// </summary>
        public DateTime installed = System.DateTime.Now;

        public GlobalD()
        {
        }
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("objsizex", objsizex);
            info.AddValue("objsizey", objsizey);
            info.AddValue("objspeed", objspeed);
            info.AddValue("objcount", objcount);
            info.AddValue("showstartup", showstartup);
            info.AddValue("opacity", opacity);
            info.AddValue("lowerlimitx", lowerlimitx);
            info.AddValue("upperlimitx", upperlimitx);
            info.AddValue("lowerlimity", lowerlimity);
            info.AddValue("upperlimity", upperlimity);

            info.AddValue("currenttime", currenttime);
            
            info.AddValue("activenow", activenow);
            // dir is stored as the enum value itself, which is why the binder must also accept
            // direction.
            info.AddValue("dir", dir);
            info.AddValue("r2l", r2l);
            info.AddValue("l2r", l2r);
            info.AddValue("u2d", u2d);
            info.AddValue("d2u",d2u);
            info.AddValue("oscillate", oscillate);
            info.AddValue("installed", installed );
        }
        public GlobalD(SerializationInfo info, StreamingContext ctxt)
        {
            objsizex = (int)info.GetValue("objsizex", typeof(int));
            objsizey = (int)info.GetValue("objsizey", typeof(int));
            objspeed = (int)info.GetValue("objspeed", typeof(int));
            objcount = (int)info.GetValue("objcount", typeof(int));
            showstartup = (bool)info.GetValue("showstartup", typeof(bool));
            // Each requested type should match what GetObjectData wrote: int for opacity, float
            // for the four limits.
            opacity = (int)info.GetValue("opacity", typeof(int));
            lowerlimitx = (float)info.GetValue("lowerlimitx", typeof(float));
            upperlimitx = (float)info.GetValue("upperlimitx", typeof(float));
            lowerlimity = (float)info.GetValue("lowerlimity", typeof(float));
            upperlimity = (float)info.GetValue("upperlimity", typeof(float));

            currenttime = (int)info.GetValue("currenttime", typeof(int));

            activenow = (bool)info.GetValue("activenow", typeof(bool));
            dir = (direction)info.GetValue("dir", typeof(direction));
            r2l = (bool)info.GetValue("r2l", typeof(bool));
            l2r = (bool)info.GetValue("l2r", typeof(bool));
            u2d = (bool)info.GetValue("u2d", typeof(bool));
            d2u = (bool)info.GetValue("d2u", typeof(bool));
            oscillate = (bool)info.GetValue("oscillate", typeof(bool));
            installed = (DateTime)info.GetValue("installed", typeof(DateTime));
        }

    }
    /// <summary>
    /// Lets the settings file name only GlobalD and the direction it holds, so reading the file
    /// never builds an object of any other type.
    /// </summary>
    public sealed class GlobalDBinder : SerializationBinder
    {
        /// <summary>
        /// Matches on the full type name only and ignores assemblyName, so a stream still loads
        /// after the assembly's version changes.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName == typeof(GlobalD).FullName)
                return typeof(GlobalD);
            if (typeName == typeof(direction).FullName)
                return typeof(direction);
            // Any other type name stops the whole read with this exception instead of being
            // skipped.
            throw new SerializationException("The settings file holds an unknown type: " + typeName);
        }
    }
    /// <summary>
    /// Process-wide settings read directly by the forms; each Obj reads objsizex and objsizey in
    /// SetBitmap and shares the int slower and supper limits.
    /// </summary>
    public static class GlobalData
    {
        
        public static int objsizex = 17, objsizey = 17;
        public static int objspeed=10;
        public static int objcount=20;
        public static bool showstartup=true;
        public static int opacity=75;
        /// <summary>
        /// The float limits are saved through GlobalD, while the int slower and supper limits below
        /// are the pixel bounds that Obj moves within.
        /// </summary>
        public static float lowerlimitx=0, upperlimitx = 100;
        public static float lowerlimity=0, upperlimity = 100;
        public static int slowerlimitx=0, supperlimitx = 100;
        public static int slowerlimity=0, supperlimity = 100;
        public static direction dir=direction.u2do;
        public static bool r2l = false;
        public static bool l2r = true;
        public static bool u2d = false;
        public static bool d2u = false;
        public static bool oscillate=true;
        public static int currenttime=0;
        public static bool activenow = true;
        public static DateTime installed = System.DateTime.Now;
    }
}
