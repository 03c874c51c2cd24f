// Shared by the skin pages: InvokeMethod, which SkinForm calls, and the drag.
function InvokeMethod(text)
{
	document.getElementById("status").innerHTML = text;
}

// Pressing the mouse on an element whose id or class contains "drag" hands the drag to SkinForm.
document.onmousedown = function (e)
{
	var element = e ? e.target : window.event.srcElement;
	if ((element.id + " " + element.className).indexOf("drag") > -1)
		window.location.href = "skin:DRAG";
};
