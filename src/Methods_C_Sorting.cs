using AL4;
using AL4_project;
using System;
namespace AL4_project
{
  //---------------- <class> : Methods_C_Sorting ------------ #
  public class Methods_C_Sorting : Methods_AL4_object
  {
    public new C_Sorting THIS
    {
      get
      {
        return (C_Sorting)This_obj;
      }
    }
    //----------- <initialize this object> --------------#
    public Methods_C_Sorting( C_Sorting obj_this )
    {
        This_obj = obj_this;
    }
    //----------- <initialize this class> --------------#
    public Methods_C_Sorting( )
    {
    }
    /// <summary>
    /// Runs sort steps over the range stack seeded with (0, X_Count) until the stack empties; the
    /// loop allows at most X_Count + 1 steps, so any ranges still stacked after that are left
    /// unsorted.
    /// </summary>
    public virtual void M_Data_sort( int X_Count )
    {
      int X_s = 0 ;
      // Raises the link count by 2 (one reference); the finally block releases it through Ref_dec_hard on every
      // exit path.
      THIS.hard_link.Count += 2;
      try
      {
        {
          //---------------- <initialize the sorting stack> : ( 0 , X_Count ) --------------#
          ( (C_Sorting)THIS.hard_link.Obj ).F_levels_stack.Clear();
          ( (C_Sorting)THIS.hard_link.Obj.write ).F_levels_stack.Add( 0 );
          ( (C_Sorting)THIS.hard_link.Obj.write ).F_levels_stack.Add( X_Count );
          for ( X_s = 0; X_s < X_Count + 1; X_s++ ) // <for>
            {
              //-------- <count system operations> ---#
              if (( AL4.AL4_system.global_activity_counter = AL4.AL4_system.global_activity_counter - 1 ) < 0 ) AL4.AL4_system.check_long_operation();
              //----- ( <if> : ( end of stack ) then : break; ) ----#
              if( ( (C_Sorting)THIS.hard_link.Obj ).F_levels_stack.Count == 0  )  
                break; 
              //-------------- <M_data_sort_helper> ----------- #
              {
                C_Sorting.M_data_sort_helper ( THIS.hard_link );
              }
            } 
        }
      }
      catch ( OutOfMemoryException e)
      { 
        AL4.AL4_system.Any_exception( e );
        // When nested above one recursion level the out-of-memory error is rethrown after
        // reporting; at the top level it is reported and the sort stops.
        if(AL4.AL4_system.Recursion_counter > 1)  throw;
        return;
      }
      finally
      {
        THIS.hard_link.Ref_dec_hard();
      }
    } 
    /// <summary>
    /// Placeholder comparison that always returns 0; subclasses override it.
    /// </summary>
    public virtual int M_data_compare( int X_E1 , int X_E2 )
    {
      int X_ret = 0 ;
      {
          X_ret = 0;
      }
      return X_ret;
    } 
    public virtual void M_data_swap( int X_E1 , int X_E2 )
    {
    } 
    // destructor
    public override void DESTRUCT()
    {
    try
    {
      {}
    }
    finally
    { 
      // Empties the range stack before the base object is destructed.
      THIS.F_levels_stack.Clear();
      //---- ( destruct base : <Methods_AL4_object> ) ---
      base.DESTRUCT();
    }
    }
  }
}
