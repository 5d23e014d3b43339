using System;


namespace AsignDInput {
/// <summary>
/// One controller's entry in dinput.ini: its product GUID, name and the button number of each pad
/// button, plus the row it occupies in the device list.
/// </summary>
public class DeviceInfo {
	public Guid		Guid		{ get; set; }
	public string	KeyDevice	{ get; set; }
	public string	KeyA		{ get; set; }
	public string	KeyB		{ get; set; }
	public string	KeyX		{ get; set; }
	public string	KeyY		{ get; set; }
	public string	KeyLB		{ get; set; }
	public string	KeyRB		{ get; set; }
	public string	KeyLT		{ get; set; }
	public string	KeyRT		{ get; set; }
	public string	KeyBack		{ get; set; }
	public string	KeyStart	{ get; set; }

	//リストビューの行番号
	public int		index		{ get; set; }

	public DeviceInfo Clone() {
		return (DeviceInfo)MemberwiseClone();
	}
}

}
