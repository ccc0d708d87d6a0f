// Stand-in for the cInput plug-in: Keys, its key names as string constants (the KeyCode names).
public static class Keys {
	public const string W = "W";
	public const string A = "A";
	public const string S = "S";
	public const string D = "D";
	public const string E = "E";
	public const string Q = "Q";
	public const string R = "R";
	public const string L = "L";
	public const string O = "O";
	public const string Tab = "Tab";
	public const string Alpha8 = "Alpha8";
	public const string Joystick0Button0 = "Joystick0Button0";
	public const string Joystick0Button1 = "Joystick0Button1";
	public const string Joystick0Button2 = "Joystick0Button2";
	public const string Joystick0Button3 = "Joystick0Button3";
	public const string Joystick0Button9 = "Joystick0Button9";
	public const string Return = "Return";
	public const string Escape = "Escape";
	public const string Space = "Space";
	public const string LeftShift = "LeftShift";
	public const string LeftControl = "LeftControl";
	public const string LeftArrow = "LeftArrow";
	public const string RightArrow = "RightArrow";
	public const string Mouse0 = "Mouse0";
	public const string Mouse1 = "Mouse1";
}
