/*
 * Declares a dialog class that keeps a minimum size, a hint text and three object links, together
 * with the shared NONE and dummy instances that answer for an absent dialog. A normal object gets
 * its values from Do_init_fields, which fills the C_Dialog fields first and its own after.
 * init_class_C_Dialog_common must run once before the NONE object is used. It gives both the NONE
 * and the dummy a Noneclass_C_Dialog_common, so every call made on them does nothing.
 */
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Dialog with the common behaviour of Methods_C_Dialog_common: a minimum size, hints in a
    /// P_HINTS paintbox, focus frames, and key routing through C_Form_common. The fields hold what
    /// those handlers keep between events.
    /// </summary>
    public class C_Dialog_common : C_Dialog
    {
        public static C_Dialog_common NoneObj_C_Dialog_common;
        public static C_Dialog_common DummyObj_C_Dialog_common;
        public int F_min_w;
        public int F_min_h;
        /// <summary>
        /// The initializer keeps F_Hint at "" even for an object made by New_nofields, whose links
        /// stay null because that path skips Do_init_fields.
        /// </summary>
        public string F_Hint = "";
        public Ref_obj F_on_wh;
        public Ref_obj F_reactivate;
        public Ref_obj F_timer_reactivate;

        public C_Dialog_common()
        {
            DO = new Methods_C_Dialog_common(this);
        }
        public new C_Dialog_common Write
        {
            get { return (C_Dialog_common)write; }
            set { write = value; }
        }
        /// <summary>
        /// The dialog fields first, then the own ones; every link starts at its class's NONE object.
        /// </summary>
        public static void Do_init_fields(C_Dialog_common Result)
        {
            C_Dialog.Do_init_fields(Result);
            Result.F_min_w = 0;
            Result.F_min_h = 0;
            Result.F_Hint = "";
            // Reads C_Control.NoneObj_C_Control and C_Timer.NoneObj_C_Timer, so the class setup of
            // both has to come first; while either is still null, this line throws.
            Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
            Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
            Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
        }
        public static new Ref_obj New_nofields()
        {
            C_Dialog_common Result = new C_Dialog_common();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        public static void init_class_C_Dialog_common()
        {
            NoneObj_C_Dialog_common = (C_Dialog_common)New_nofields().Obj;
            NoneObj_C_Dialog_common.hard_link.Count = -1;
            NoneObj_C_Dialog_common.Is_NONE_object = true;
            DummyObj_C_Dialog_common = (C_Dialog_common)New_nofields().Obj;
            // Field writes made through the NONE object land on the dummy, so the shared NONE
            // object itself keeps its values.
            NoneObj_C_Dialog_common.write = DummyObj_C_Dialog_common;
            NoneObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(NoneObj_C_Dialog_common);
            DummyObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(DummyObj_C_Dialog_common);
        }
        public override AL4_object NONE_base_obj()
        {
            // Returns the NONE object of the parent class C_Dialog, not this class's own.
            return C_Dialog.NoneObj_C_Dialog;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Dialog_common.hard_link;
        }
        public new Methods_C_Dialog_common Do
        {
            get { return (Methods_C_Dialog_common)DO; }
        }
    }

    /// <summary>
    /// Queries give false or "", M_Show_modal returns "" without showing anything, and the other
    /// methods return at once.
    /// </summary>
    public class Noneclass_C_Dialog_common : Methods_C_Dialog_common
    {
        public Noneclass_C_Dialog_common(C_Dialog_common obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override bool M_modal() { return false; }
        public override void M_Show() { }
        public override string M_Show_modal(Ref_obj X_Parent) { return ""; }
        public override void M_ready(string X_Result_to_set) { }
        public override void M_closed() { }
        public override void M_Hide() { }
        public override void M_Close() { }
        public override void M_Set_size_min(int X_W, int X_H) { }
    }
}
