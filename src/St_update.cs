/*
 * A structure nested in C_About that holds a header string and a dynamic list of topic strings; it
 * is created through New or New_nofields and copied with Clone. Unlike C_About, its constructor
 * already fills both fields, so even a New_nofields instance has no null fields.
 * init_class_St_update sets up NONE and dummy objects without replacing any DO.
 */
#pragma warning disable 109
// IDE_AL4    2022-12-13T13:09:09.6876127+01:00   St_update
namespace AL4_project // order: CA3 #36
{public partial class C_About
{ public new class St_update : AL4.Structure_any // structure
 { public override AL4.Ref_obj Clone()
    { St_update Result = new St_update();
      Result.hard_link = new AL4.Ref_obj(Result,0 /*hard_link*/ );
      Result.weak_link = new AL4.Ref_obj(Result,1 /*weak_link*/ );
      Result.Write = Result /* PW#1.1 */;
      // Strings are immutable in C#, so f_Header is assigned directly, while f_Topic takes the
      // result of Clone_array instead of the source's own array.
      Result.f_Header = f_Header;
      Result.f_Topic = (AL4.DynAStr)f_Topic.Clone_array();
      return Result.hard_link; }
   public new St_update Write { get { return (St_update)write; } set { write = value; } }
   public static new AL4.Ref_obj New()
    {
     St_update Result = new  St_update();
     Result.hard_link = new AL4.Ref_obj(Result,0 /*hard_link*/ );
     Result.weak_link = new AL4.Ref_obj(Result,1 /*weak_link*/ );
     Result.Write = Result /* PW#1.1 */;
     St_update.Do_init_fields( Result );
     return Result.hard_link; }
   public static new void Do_init_fields( St_update Result)
    {/*INITS*/
     {/*INITS*/
     Result.f_Header = "";
     // Replaces the array the constructor already created with another new empty one.
     Result.f_Topic = new AL4.DynAStr();
    }}
   public static new AL4.Ref_obj New_nofields()
    {
     St_update Result = new St_update();
     Result.hard_link = new AL4.Ref_obj(Result,2 /*nofields*/ );
     Result.weak_link = new AL4.Ref_obj(Result,1 /*weak_link*/ );
     Result.Write = Result /* PW#1.1 */;
     return Result.hard_link;}
   public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    { St_update tmp = (St_update)(New().Obj);//*C1313
           tmp.Owned_by(owner);return tmp.hard_link; }
   public static new void init_class_St_update()
    {// Initialize class variables
      NoneObj_St_update = (St_update)New_nofields().Obj ;
      NoneObj_St_update.hard_link.Count = -1 /* protected*/;
      NoneObj_St_update.Is_NONE_object = true ;
      DummyObj_St_update = (St_update)New_nofields().Obj ;
      // As in C_About, the NONE object's Write then returns the dummy.
      NoneObj_St_update.write = DummyObj_St_update /* WEAK */;
     }
    #pragma warning disable 1591
    public static St_update NoneObj_St_update
    #pragma warning restore 1591
     ;public static St_update DummyObj_St_update
     ;
   public  string f_Header;
   public  AL4.DynAStr f_Topic;
   public St_update() // initial values
   {{ f_Header = "";
     f_Topic = new AL4.DynAStr();
     }}
   /// <summary>
   /// Returns null, whereas C_About returns its base class's NONE object.
   /// </summary>
   public override AL4.AL4_object NONE_base_obj() {return null ;}//RTTI_NONE_BO
   public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_St_update.hard_link ;}//RTTI_NONE_OI
 }//end structure
}}// end of namespace AL4_project
