/*
 * Sizes, clears and draws the game screen and advances frame logic. GameScreenLayout scales the
 * view's game size into image dimensions. RenderGameScreen recomputes VIEW_W and VIEW_H, and skips
 * drawing when the offscreen is non-empty and this form is not the top form. Update runs _update a
 * set number of times per call.
 */
using bririlin.unity.ui;

namespace form
{
public partial class MakingForm : MyFormBase
{
    /// <summary>âX^[Lɂ̓eLXg
     /// </summary>
    public void GameScreenLayout(out int width, out int height, out Image.Format format, out Image.Filter filterMode)
    {
		// Multiplying before dividing keeps integer precision; a game width of 120 gives
		// 120*100/60+1 = 201.
		width = view_.GetGameWidth() * 100 / 60 + 1;
		height = view_.GetGameHeight() * 100 / 60 + 1;
		format = Image.Format.ARGB32;
		filterMode = Image.Filter.Point;
    }

    /// <summary>Îۂ̉e
     /// </summary>
    public bool StaticRender(Graphics g, Offscreen offscreen)
    {
        apdat_.ClearZSortObjects();
        resetOffscreen_ = false;

        return true;
    }

    /// <summary>Ìè¬ÎÛðãÉu¯Î
     /// </summary>
    public bool RenderGameScreen(Graphics g, Offscreen offscreen)
    {
        bool skill = apdat_.save_.ints[USE_SKILL_WAIT] == 1;
        VIEW_W = view_.GetGameWidth() - VIEW_X;
        VIEW_H = view_.GetGameHeight() - VIEW_Y;

        if (!offscreen.IsEmpty)
        {
            
            // ÌtH[_ÌOtBbNð`ÊðfÎÛ
            if (!apdat_.IsTopForm(this))
            {
                return false;
            }
        }
        //ÎÛð`Ê
        int _w = VIEW_W;
        int _h = VIEW_H;
        // The finally block restores the saved VIEW_W and VIEW_H even if a getter throws.
        try {
            VIEW_W = GetGameWidth();
            VIEW_H = GetGameHeight();
        } finally {
            VIEW_W = _w;
            VIEW_H = _h;
        }



        return true;
    }

    private double GetNowScale()
    {
        // The cast to double avoids integer division; a width of 480 gives a scale of 2.0.
        double EX_scale = (double)view_.GetWidth() / 240;
        return EX_scale;
    }


    /// <summary>XV
     /// </summary>
    public override bool Update()
    {
		bool flagAnimate = false;
		
		// XeB[±XLbv
		for( int skipCount=0; skipCount< frameSkipMakingForm_; skipCount++ ) {
			// Only the last call's result is returned; a skip count of zero or less never calls
			// _update and returns false.
			flagAnimate = _update();
		}
		
		return flagAnimate;
	}

}
}
