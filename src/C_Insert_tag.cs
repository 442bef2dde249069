/*
 * Declares the insert-tag dialog's object: one link per control (tag and entity buttons, seventeen
 * labels, a closing-tag checkbox, a memo), its shared NONE and dummy instances, and the link to
 * its method set. Do_init_fields points every control field at its class's NONE object, so no
 * control exists until construction creates it. New_nofields makes a bare instance for the NONE
 * and dummy objects. init_class_C_Insert_tag must run before NONE_obj_instance is called, since it
 * creates the object that call returns. It also sends the NONE object's writes to the dummy and
 * gives both objects Noneclass methods.
 */
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Dialog that builds an HTML tag or entity: a memo with the tag text, entity buttons, tag
    /// buttons with their shortcut labels, and OK/Cancel. Methods_C_Insert_tag builds and runs it.
    /// </summary>
    public class C_Insert_tag : C_Dialog_common
    {
        public static int First_localize_item_C_Insert_tag = 531;
        /// <summary>
        /// Shared instance standing for "no dialog"; it is null until init_class_C_Insert_tag
        /// creates it.
        /// </summary>
        public static C_Insert_tag NoneObj_C_Insert_tag;
        /// <summary>
        /// Target of the NONE object's write link, so code that writes through a NONE dialog
        /// changes this object and not the shared NONE one.
        /// </summary>
        public static C_Insert_tag DummyObj_C_Insert_tag;
        public Ref_obj F_Button_11;
        public Ref_obj F_Button_amp;
        public Ref_obj F_Button_apost;
        public Ref_obj F_Button_B;
        public Ref_obj F_Button_BR;
        public Ref_obj F_Button_gt;
        public Ref_obj F_Button_Href;
        public Ref_obj F_Button_I;
        public Ref_obj F_Button_Img;
        public Ref_obj F_Button_Li;
        public Ref_obj F_Button_lt;
        public Ref_obj F_Button_nbsp;
        public Ref_obj F_Button_OK;
        public Ref_obj F_Button_P;
        public Ref_obj F_Button_quot;
        public Ref_obj F_Button_Table;
        public Ref_obj F_Button_Td;
        public Ref_obj F_Button_Ul;
        /// <summary>
        /// A checkbox, not a button: Do_init_fields gives it the NONE C_Checkbox.
        /// </summary>
        public Ref_obj F_Closing_tag;
        public Ref_obj F_Label_1;
        public Ref_obj F_Label_2;
        public Ref_obj F_Label_3;
        public Ref_obj F_Label_4;
        public Ref_obj F_Label_5;
        public Ref_obj F_Label_6;
        public Ref_obj F_Label_7;
        public Ref_obj F_Label_8;
        public Ref_obj F_Label_9;
        public Ref_obj F_Label_10;
        public Ref_obj F_Label_11;
        public Ref_obj F_Label_12;
        public Ref_obj F_Label_13;
        public Ref_obj F_Label_14;
        public Ref_obj F_Label_15;
        public Ref_obj F_Label_16;
        public Ref_obj F_Label_17;
        /// <summary>
        /// The memo holding the tag text; it starts as the NONE C_Memo.
        /// </summary>
        public Ref_obj F_Memo;

        public C_Insert_tag()
        {
            // Every instance, the NONE and dummy ones included, first gets the regular method set;
            // init_class_C_Insert_tag then replaces it for those two objects.
            DO = new Methods_C_Insert_tag(this);
        }
        /// <summary>
        /// Typed view of write: for an instance made by New_nofields it is the object itself, and
        /// for the NONE object it is the dummy.
        /// </summary>
        public new C_Insert_tag Write
        {
            get { return (C_Insert_tag)write; }
            set { write = value; }
        }
        /// <summary>
        /// The common dialog fields first; every control starts at its class's NONE object until
        /// CONSTRUCT creates it.
        /// </summary>
        public static void Do_init_fields(C_Insert_tag Result)
        {
            // The base fields are set first, then this class's controls.
            C_Dialog_common.Do_init_fields(Result);
            // Each control field takes the hard link of a shared NONE object rather than a newly
            // built control.
            Result.F_Button_11 = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_amp = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_apost = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_B = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_BR = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_gt = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_Href = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_I = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_Img = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_Li = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_lt = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_nbsp = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_OK = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_P = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_quot = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_Table = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_Td = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Button_Ul = C_Button.NoneObj_C_Button.hard_link;
            Result.F_Closing_tag = C_Checkbox.NoneObj_C_Checkbox.hard_link;
            Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_5 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_6 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_7 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_8 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_9 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_10 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_11 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_12 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_13 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_14 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_15 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_16 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Label_17 = C_Label.NoneObj_C_Label.hard_link;
            Result.F_Memo = C_Memo.NoneObj_C_Memo.hard_link;
        }
        /// <summary>
        /// Skips Do_init_fields, so none of the control fields is set here. The hard link is built
        /// with 2 and the weak link with 1 as their second argument, and write points back at the
        /// new object.
        /// </summary>
        public static new Ref_obj New_nofields()
        {
            C_Insert_tag Result = new C_Insert_tag();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            return Result.hard_link;
        }
        public static void init_class_C_Insert_tag()
        {
            NoneObj_C_Insert_tag = (C_Insert_tag)New_nofields().Obj;
            // A count of -1 on the hard link, together with Is_NONE_object, sets the NONE object
            // apart from every instance New_nofields returns.
            NoneObj_C_Insert_tag.hard_link.Count = -1;
            NoneObj_C_Insert_tag.Is_NONE_object = true;
            DummyObj_C_Insert_tag = (C_Insert_tag)New_nofields().Obj;
            // From here on, writes through the NONE object's write link reach the dummy instead.
            NoneObj_C_Insert_tag.write = DummyObj_C_Insert_tag;
            // Both special objects get Noneclass methods, whose Erase and construct hooks do
            // nothing.
            NoneObj_C_Insert_tag.DO = new Noneclass_C_Insert_tag(NoneObj_C_Insert_tag);
            DummyObj_C_Insert_tag.DO = new Noneclass_C_Insert_tag(DummyObj_C_Insert_tag);
        }
        public override AL4_object NONE_base_obj()
        {
            // The parent class's NONE object serves as this class's NONE base.
            return C_Dialog_common.NoneObj_C_Dialog_common;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Insert_tag.hard_link;
        }
        public new Methods_C_Insert_tag Do
        {
            get { return (Methods_C_Insert_tag)DO; }
        }
    }

    /// <summary>
    /// Method set of the NONE and dummy dialogs. Only Erase, M_before_CONSTRUCT and
    /// M_after_CONSTRUCT are overridden, all three with empty bodies; every other method is
    /// inherited from Methods_C_Insert_tag.
    /// </summary>
    public class Noneclass_C_Insert_tag : Methods_C_Insert_tag
    {
        public Noneclass_C_Insert_tag(C_Insert_tag obj_this) : base(obj_this) { }
        public override void Erase() { }
        public override void M_before_CONSTRUCT() { }
        public override void M_after_CONSTRUCT() { }
    }
}
