/*
 * Supplies a report editor in which each overridden operation does nothing: void methods have
 * empty bodies, and queries answer with 0, 0.0 or false. Code that calls it through a
 * Methods_C_Report_editor reference sees an editor with no bands, no matches, nothing disabled and
 * nothing movable. The editor object is kept only by the base class.
 */
using System.Windows.Forms;

using AL4;

namespace AL4_project
{
    public class Noneclass_C_Report_editor : Methods_C_Report_editor
    {
        /// <summary>
        /// The editor object goes straight to the base constructor; this class adds no fields, so
        /// all state lives there.
        /// </summary>
        public Noneclass_C_Report_editor(C_Report_editor obj_this) : base(obj_this) { }

public override void Erase() { }
// PART 1 OF 11 /////////////// Construction ///
public override void M_before_CONSTRUCT()
{ }


public override void M_after_CONSTRUCT()
{ }
    
// PART 2 OF 11 /////////////// methods available directly from parent ///
public override int M_count_bands()
{
// Reports an empty layout with zero bands.
return 0; // 'ok
}


public override void M_Clear()
{
}


public override void M_Open_report(Ref_obj X_Source)
{
}


public override int M_use_font(string X_Font_name)
{
// The font name is never read, so any name, null included, gives 0.
return 0; // 'ok
}
    
// PART 3 OF 11 /////////////// Construct handling ///
public override void M_load_construct()
{

}


public override void M_fill_selector()
{
}


public override int M_find_construct()
{
// Searches always report 0, whatever the editor holds.
return 0; // 'ok
}


public override int M_find_any_method()
{
return 0; // 'ok
}


public override void M_insert_lines(int X_At, ArrayStr X_Lines)
{

}
    
// PART 4 OF 11
public override void M_handle_read_write_values()
{

}


public override void M_do_single_field_mode(Ref_obj X_c, int X_j)
{

}


public override void M_do_write_value(Ref_obj X_c, int X_j)
{

}


public override void M_read_values()
{

}


public override void M_select_by_current()
{

}


public override void M_write_value()
{

}   
    
// PART 5 OF 11 
public override bool M_hidden_control()
{
// No control is treated as hidden.
return false; // 'ok
}


public override void M_moved()
{
}

    
// PART 6 OF 11 /////////////// Windows GUI events ///
public override void M_resize()
{
}


public override byte M_closing()
{
// Every close request gets 0.
return 0;
}
    
// PART 7 OF 11 
 

public override void M_paint()
{

}
    

// PART 8 OF 11 /////////////// Paint code ///
public override void M_dotted(Ref_obj X_P1, Ref_obj X_P2)
{

}


public override double M_band_width(int X_Band)
{
// Any band index, even a negative or out-of-range one, measures 0.0 wide.
return 0.0; // 'ok
}


public override double M_band_height(int X_Band)
{
// Height is 0.0 for any index, as with width.
return 0.0; // 'ok
}
    


// PART 9 OF 11 /////////////// Mouse actions ///
public override void M_mouse_down()
{

}


public override bool M_is_band(int X_Index)
{
// No index counts as a band.
return false; // 'ok
}


public override bool M_disabled()
{
return false; // 'ok
}

public override void M_value_change()
{
}


public override void M_selection_change()
{
}


public override void M_click()
{
}

// PART 10 OF 11 /////////////// Toolbar action methods ///
public override void M_duplicate_selected()
{

}


public override void M_create_new_cell()
{

}


public override void M_add_band()
{
}


public override int M_band_start(int X_Band)
{
// Every band starts at 0, consistent with a count of zero bands.
return 0; // 'ok
}


public override bool M_start_rubber_select()
{
// Rubber-band selection never begins, since this returns false.
return false; // 'ok
}


public override void M_end_rubber_select()
{
}


public override void M_continue_selecting()
{
}
    
// PART 11 OF 11 /////////////// Context menu ///
public override void M_mouse_up()
{

}


public override void M_mouse_move()
{

}


public override void M_move_cells()
{
}


public override void M_resize_cells()
{
}


public override void M_menu_item()
{
}


public override void M_delete_selected()
{
}


public override void M_undo_deleted()
{
}


public override void M_move_to_prev_band()
{

}


public override void M_move_to_next_band()
{

}


public override void M_move_band_up()
{

}


public override void M_move_band_down()
{

}


public override void M_bring_to_front()
{
}


public override void M_send_to_back()
{
}


public override bool M_can_move(byte X_Dir)
{
// No direction value allows a move.
return false; // 'ok
}
   

public override void M_update_construct()
{

}


public override void M_do_update()
{

}


public override int M_find_last_line(int X_Start)
{
// Returns 0 regardless of X_Start.
return 0; // 'ok
}


public override void M_generate_commands()
{

}
}
}
