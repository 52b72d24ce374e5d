/*
 * Plays entrance animations for a settings screen using iTween. Start fades in the logo and grows
 * three buttons out of zero scale, one after another. The anim routine first turns on six objects
 * and snaps them to invisible and six times their size. It then tweens them back to full opacity
 * and normal scale in a timed order: title, then logo and backboard, then the three buttons. The
 * ends of some of those fades call the private sound methods by name, which play sounds through
 * Menusounds.mee.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour
{
	public GameObject homebtn;

	public GameObject mutebtn;

	public GameObject moregamesbtn;

	public GameObject settings_title;

	public GameObject backboardbig;

	public GameObject logo;

	/// <summary>
	/// The logo fades in from alpha 0 over 0.5 s, starting after 0.3 s. The three buttons scale up
	/// from zero width and height to their scene scale, starting at 0.5, 0.8 and 1.1 s. Each button
	/// takes 1 s to grow, so their elastic bounces overlap.
	/// </summary>
	private void Start()
	{
		iTween.FadeFrom(this.logo, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.5,
			"delay",
			0.3
		}));
		iTween.ScaleFrom(this.homebtn, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			1,
			"delay",
			0.5,
			"easetype",
			"easeInOutElastic",
			"islocal",
			true
		}));
		iTween.ScaleFrom(this.mutebtn, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			1,
			"delay",
			0.8,
			"easetype",
			"easeInOutElastic",
			"islocal",
			true
		}));
		iTween.ScaleFrom(this.moregamesbtn, iTween.Hash(new object[]
		{
			"x",
			0,
			"y",
			0,
			"time",
			1,
			"delay",
			1.1,
			"easetype",
			"easeInOutElastic",
			"islocal",
			true
		}));
	}

	/// <summary>
	/// iTween calls this by name through the "onComplete" strings in anim. The name must stay the
	/// same as those strings, and Menusounds.mee must be set by the time each button's fade ends.
	/// </summary>
	private void btnsnd()
	{
		Menusounds.mee.btnsndplay();
	}

	/// <summary>
	/// Called by name when the title's fade ends in anim, so the same naming rule applies as for
	/// btnsnd.
	/// </summary>
	private void titlesnd()
	{
		Menusounds.mee.titlesndplay();
	}

	private void anim()
	{
		// Each object is turned on, then snapped to alpha 0 and scale 6 at once (time and delay
		// 0). It therefore sits hidden and oversized until its delayed tweens below begin.
		this.homebtn.SetActive(true);
		iTween.FadeTo(this.homebtn, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0,
			"delay",
			0
		}));
		iTween.ScaleTo(this.homebtn, iTween.Hash(new object[]
		{
			"x",
			6,
			"y",
			6,
			"time",
			0,
			"delay",
			0
		}));
		this.mutebtn.SetActive(true);
		iTween.FadeTo(this.mutebtn, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0,
			"delay",
			0
		}));
		iTween.ScaleTo(this.mutebtn, iTween.Hash(new object[]
		{
			"x",
			6,
			"y",
			6,
			"time",
			0,
			"delay",
			0
		}));
		this.moregamesbtn.SetActive(true);
		iTween.FadeTo(this.moregamesbtn, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0,
			"delay",
			0
		}));
		iTween.ScaleTo(this.moregamesbtn, iTween.Hash(new object[]
		{
			"x",
			6,
			"y",
			6,
			"time",
			0,
			"delay",
			0
		}));
		this.settings_title.SetActive(true);
		iTween.FadeTo(this.settings_title, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0,
			"delay",
			0
		}));
		iTween.ScaleTo(this.settings_title, iTween.Hash(new object[]
		{
			"x",
			6,
			"y",
			6,
			"time",
			0,
			"delay",
			0
		}));
		this.backboardbig.SetActive(true);
		iTween.FadeTo(this.backboardbig, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0,
			"delay",
			0
		}));
		iTween.ScaleTo(this.backboardbig, iTween.Hash(new object[]
		{
			"x",
			6,
			"y",
			6,
			"time",
			0,
			"delay",
			0
		}));
		this.logo.SetActive(true);
		iTween.FadeTo(this.logo, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0,
			"delay",
			0
		}));
		iTween.ScaleTo(this.logo, iTween.Hash(new object[]
		{
			"x",
			6,
			"y",
			6,
			"time",
			0,
			"delay",
			0
		}));
		// The buttons come in 0.4 s apart, at 1.3, 1.7 and 2.1 s. Each one moves to y -2.1 and
		// shrinks from 6 to 1 over 0.3 s, and fades to full alpha in 0.1 s. When that fade ends,
		// btnsnd runs on this object, so there is one sound per button, at about 1.4, 1.8 and 2.2
		// s.
		iTween.MoveTo(this.homebtn, iTween.Hash(new object[]
		{
			"y",
			-2.1,
			"time",
			0.3,
			"delay",
			1.3,
			"easeType",
			"easeOutCubic"
		}));
		iTween.ScaleTo(this.homebtn, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"time",
			0.3,
			"delay",
			1.3,
			"easetype",
			"easeOutSine",
			"islocal",
			true
		}));
		iTween.FadeTo(this.homebtn, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.1,
			"delay",
			1.3,
			"onComplete",
			"btnsnd",
			"OnCompleteTarget",
			base.gameObject
		}));
		iTween.MoveTo(this.mutebtn, iTween.Hash(new object[]
		{
			"y",
			-2.1,
			"time",
			0.3,
			"delay",
			1.7,
			"easeType",
			"easeOutCubic"
		}));
		iTween.ScaleTo(this.mutebtn, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"time",
			0.3,
			"delay",
			1.7,
			"easetype",
			"easeOutSine",
			"islocal",
			true
		}));
		iTween.FadeTo(this.mutebtn, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.1,
			"delay",
			1.7,
			"onComplete",
			"btnsnd",
			"OnCompleteTarget",
			base.gameObject
		}));
		iTween.MoveTo(this.moregamesbtn, iTween.Hash(new object[]
		{
			"y",
			-2.1,
			"time",
			0.3,
			"delay",
			2.1,
			"easeType",
			"easeOutCubic"
		}));
		iTween.ScaleTo(this.moregamesbtn, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"time",
			0.3,
			"delay",
			2.1,
			"easetype",
			"easeOutSine",
			"islocal",
			true
		}));
		iTween.FadeTo(this.moregamesbtn, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.1,
			"delay",
			2.1,
			"onComplete",
			"btnsnd",
			"OnCompleteTarget",
			base.gameObject
		}));
		// The title animates first, at 0.5 s, moving to y 3.7. Its fade calls titlesnd, so the
		// title sound plays before any button sound.
		iTween.MoveTo(this.settings_title, iTween.Hash(new object[]
		{
			"y",
			3.7,
			"time",
			0.3,
			"delay",
			0.5
		}));
		iTween.ScaleTo(this.settings_title, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"time",
			0.3,
			"delay",
			0.5,
			"easetype",
			"easeOutSine",
			"islocal",
			true
		}));
		iTween.FadeTo(this.settings_title, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.1,
			"delay",
			0.5,
			"easeType",
			"easeOutCubic",
			"onComplete",
			"titlesnd",
			"OnCompleteTarget",
			base.gameObject
		}));
		// The logo and backboard animate together at 0.9 s. They move only on z and have no sound
		// callback.
		iTween.MoveTo(this.logo, iTween.Hash(new object[]
		{
			"z",
			-0.1,
			"time",
			0.3,
			"delay",
			0.9,
			"easeType",
			"easeOutCubic"
		}));
		iTween.ScaleTo(this.logo, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"time",
			0.3,
			"delay",
			0.9,
			"easetype",
			"easeOutSine",
			"islocal",
			true
		}));
		iTween.FadeTo(this.logo, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.1,
			"delay",
			0.9
		}));
		iTween.MoveTo(this.backboardbig, iTween.Hash(new object[]
		{
			"z",
			0,
			"time",
			0.3,
			"delay",
			0.9,
			"easeType",
			"easeOutCubic"
		}));
		iTween.ScaleTo(this.backboardbig, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"time",
			0.3,
			"delay",
			0.9,
			"easetype",
			"easeOutSine",
			"islocal",
			true
		}));
		iTween.FadeTo(this.backboardbig, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			0.1,
			"delay",
			0.9
		}));
	}
}
