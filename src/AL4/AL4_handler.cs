namespace AL4
{
	// A callback the runtime calls while AL4 code runs for long: AL4_system.check_long_operation
	// hands on to the registered one (Screen_handler, set by AL4Form.Do_Screen_created).
	public abstract class AL4_handler
	{
		public abstract void Handler();
	}
}
