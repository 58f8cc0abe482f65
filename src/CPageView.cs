/*
 * Pages a camera between evenly spaced positions: a mouse drag moves the camera directly, and on
 * release or an arrow key a page is chosen and the camera eases toward it each frame. Awake caches
 * the main camera and its position, and Init sizes the scroll bounds from the page count.
 * mbMouseActive pauses easing during a drag, and meState stops easing once the camera has settled.
 * SetPageTargetPosition rebuilds mvTargetPosition after each page change, right after
 * _PagingCallBack is notified.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CPageView : MonoBehaviour
{
    #region subclasses

    /// <summary>
    /// Receives the 1-based page number after every page step, even when clamping left the page
    /// unchanged.
    /// </summary>
    public delegate void PagingCallBack(int pPageNumber);

    #endregion // subclasses

    #region properties

    /// <summary>
    /// Holds a single handler; CPagingIndicator replaces it by assignment.
    /// </summary>
    public PagingCallBack _PagingCallBack;
    public Transform _CameraTransform;

    //　スクロールの範囲
    public Rect _Bounds = new Rect(0, 0, 0, 0);

    //　スクロール方向
    public eScrollType _ScrollType = eScrollType.ScorllVertical;

    //　指を動かした距離から移動距離に変換する係数
    public float _Sensitivity = 0.02f;

    /// <summary>
    /// Fraction of the remaining gap covered per second while easing; at 5 and 60 frames per second
    /// each frame closes about 8% of it.
    /// </summary>
    public float _ScrollSpeed = 5f;

    public float _PageSize = 5f;

    /// <summary>
    /// Init clamps this to at least 1; page numbers run from 1 to this value.
    /// </summary>
    public int _NumPages = 1;

    public Maskdata[] _MaskData;

    //　マスクの情報を入れるリスト
    protected List<GameObject> _MaskArray = new List<GameObject>();

    // 反転フラグ
    public bool _InvertContol = false;

    //　１ページ目の位置
    protected Vector3 mvGameObjectInitialPosition;

    //　最初にタッチ（ドラッグ）された位置（ボタンを押した位置から移動量を求める）
    protected Vector3 mvClickBasePosition;

    //　ドラッグされた位置
    protected Vector3 mvClickMovePosition;

    protected Vector3 mvTargetPosition;

    // 現在の状態
    protected eScrollState meState = eScrollState.Scorll_Settled;

    //　現在のページ数
    protected int mCurPageNumber = 1;

    /// <summary>
    /// Easing stops once the camera is within this distance of the target.
    /// </summary>
    protected float mfMinDiffPos = 0.05f;

    //　ドラッグされているかのフラグ
    protected bool mbMouseActive;

    /// <summary>
    /// Checked only when a press begins, so it blocks starting a drag but not one already in
    /// progress.
    /// </summary>
    protected bool mbInputDisabled;

    protected Vector3 tvPositionDiff = new Vector3(0, 0, 0);

    protected Vector3 tvClickMovePosition = new Vector3(0, 0, 0);

    protected Vector3 tvClickBasePosition = new Vector3(0, 0, 0);

    /// <summary>
    /// Total drag since the press in pixels, press minus current position, so dragging left or down
    /// is positive.
    /// </summary>
    public Vector3 tvClickDisplacement = new Vector3(0, 0, 0);

    /// <summary>
    /// Change of the drag along the scroll axis during the last frame, in pixels, used on release
    /// to detect a flick.
    /// </summary>
    public float tfDisplacementDiff;

    public ScreenManager _ScreenMag;

    #endregion // properties

    #region methods

    private void Awake()
    {
        // Camera.main is null without a camera tagged MainCamera, and then this line throws.
        _CameraTransform = Camera.main.transform;
        mvGameObjectInitialPosition = _CameraTransform.position;
        Init();
    }

    private void OnEnable()
    {
        // Each enable returns to page 1 at mvGameObjectInitialPosition, which holds the camera
        // position from Awake or from the start of the latest drag.
        if (_CameraTransform != null)
        {
            mbMouseActive = false;
            meState = eScrollState.Scorll_Selected;
            mCurPageNumber = 1;
            _CameraTransform.position = mvGameObjectInitialPosition;

            //　コールバック
            if (_PagingCallBack != null)
            {
                _PagingCallBack(mCurPageNumber);
            }

            SetPageTargetPosition();
        }
    }

    public void Init()
    {
        for (int i = 0; i < _MaskData.Length; i++)
        {
            Maskdata md = _MaskData[i];
            GameObject o = GameObject.Instantiate(md._MaskPrefab, md._MaskRelativePosition, md._MaskPrefab.transform.rotation) as GameObject;
            _MaskArray.Add(o);
        }

        if (_NumPages < 1)
        {
            _NumPages = 1;
        }
        mCurPageNumber = 1;

        // Spans first to last page start: 4 pages of size 5 give width 15.
        _Bounds = new Rect(_Bounds.x, _Bounds.y, (_NumPages - 1) * _PageSize, 0);
    }

    private void Update()
    {
        if (_CameraTransform == null)
        {
            return;
        }
        // While the current GUI object's name contains any of these substrings, input and easing
        // both pause; _ScreenMag must be assigned.
        if (!_ScreenMag.mcurGUIItemsManager.gameObject.name.Contains("GUIUnlockPerLevel") 
        && !_ScreenMag.mcurGUIItemsManager.gameObject.name.Contains("GuiAreusure") 
        && !_ScreenMag.mcurGUIItemsManager.gameObject.name.Contains("GuiStore"))
        { 
            // An arrow key takes priority, so mouse input is not read in that frame.
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                PageNext();
            }
            else if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                PagePrevious();
            }
            else
            {
                HandleMouseInput();
            }
            moveTowardsTargetPosition();    
        }
    }

    //　画面のドラッグ処理を行う
    private void HandleMouseInput()
    {
        if(Input.GetMouseButtonDown(0) && !mbInputDisabled)
        {
            if(!mbMouseActive)
            {
                // Only the first press sets the base, with the off-axis coordinate zeroed to keep
                // motion on one axis.
                mbMouseActive = true;

                tvClickDisplacement = Vector3.zero;
                tfDisplacementDiff = 0;
                tvClickBasePosition = Input.mousePosition;
                tvClickMovePosition = tvClickBasePosition;
                if(_ScrollType == eScrollType.ScorllVertical)
                {
                    tvClickBasePosition.x = 0;
                }
                else if(_ScrollType == eScrollType.ScorllHorizontal)
                {
                    tvClickBasePosition.y = 0;
                }
                meState = eScrollState.Scorll_Selected;

                tvClickBasePosition.z = 0;
                mvGameObjectInitialPosition = _CameraTransform.position;
            }
        }
        else if (Input.GetMouseButtonUp(0) && mbMouseActive)
        {
            mbMouseActive = false;

            // With _Sensitivity 0.02 on a 1920 pixel wide screen a flick needs over 38.4 pixels in
            // the last frame; with _PageSize 5 the total-drag threshold is 1. If neither holds,
            // meState is still Scorll_Selected from the press, so the camera eases back to the
            // current page.
            if (_ScrollType == eScrollType.ScorllHorizontal)
            {
                if (tfDisplacementDiff > _Sensitivity * Screen.width || tvClickDisplacement.x > 0.2f * _PageSize)
                {
                    PageNext();
                }
                else if (tfDisplacementDiff < -1 * _Sensitivity * Screen.width || tvClickDisplacement.x < -0.2f * _PageSize)
                {
                    PagePrevious();
                }
            }
            else if (_ScrollType == eScrollType.ScorllVertical)
            {
                if (tfDisplacementDiff > _Sensitivity * Screen.height || tvClickDisplacement.y > 0.2f * _PageSize)
                {
                    PageNext();
                }
                else if (tfDisplacementDiff < -1 * _Sensitivity * Screen.height || tvClickDisplacement.y < -0.2f * _PageSize)
                {
                    PagePrevious();
                }
            } 
        }
        else if(Input.GetMouseButton(0) && mbMouseActive)
        {
            int pInvert = 1;
            if (_InvertContol)
            {
                pInvert = -1;
            }

            tvClickMovePosition = Input.mousePosition;

            if(_ScrollType == eScrollType.ScorllVertical)
            {
                tvClickMovePosition.x = 0;
            }
            else if(_ScrollType == eScrollType.ScorllHorizontal)
            {
                tvClickMovePosition.y = 0;
            }
            tvClickMovePosition.z = tvClickBasePosition.z;

            Vector3 tDiff = (tvClickBasePosition - tvClickMovePosition);

            // Dragging 100 pixels left with _Sensitivity 0.02 moves the camera 2 units right;
            // _InvertContol flips the sign.
            _CameraTransform.position = mvGameObjectInitialPosition + (pInvert * _Sensitivity * (tvClickBasePosition - tvClickMovePosition));

            // Computed before tvClickDisplacement is overwritten below, so it measures only this
            // frame's movement.
            if(_ScrollType == eScrollType.ScorllHorizontal)
            {
                tfDisplacementDiff = tDiff.x - tvClickDisplacement.x;
            }
            else if(_ScrollType == eScrollType.ScorllVertical)
            {
                tfDisplacementDiff = tDiff.y - tvClickDisplacement.y;
            }

            tvClickDisplacement = tDiff;
        }
    }

    private void moveTowardsTargetPosition()
    {
        if (meState != eScrollState.Scorll_Settled && mbMouseActive == false)
        {
            Vector3 tCurrentPosition = _CameraTransform.position;

            tvPositionDiff.Set(mvTargetPosition.x - tCurrentPosition.x, mvTargetPosition.y - tCurrentPosition.y, 0);

            if (tvPositionDiff.magnitude > mfMinDiffPos)
            {
                // Moving a fixed fraction of the gap slows the camera near the target; Translate
                // uses the camera's local axes by default.
                _CameraTransform.Translate(tvPositionDiff * Time.deltaTime * _ScrollSpeed);
            }
            else
            {
                meState = eScrollState.Scorll_Settled;
            }
        }
    }

    private void PageNext()
    {
        if (mCurPageNumber < _NumPages)
        {
            mCurPageNumber += 1;
        }

        if (_PagingCallBack != null)
        {
            _PagingCallBack(mCurPageNumber);
        }

        SetPageTargetPosition();
    }

    private void PagePrevious()
    {
        if (mCurPageNumber > 1)
        {
            mCurPageNumber -= 1;
        }

        if (_PagingCallBack != null)
        {
            _PagingCallBack(mCurPageNumber);
        }

        SetPageTargetPosition();
    }

    private void SetPageTargetPosition()
    {
        if (_ScrollType == eScrollType.ScorllHorizontal)
        {
            // Targets start from the _Bounds origin: with _Bounds.x 0 and _PageSize 5, page 3
            // targets x 10.
            mvTargetPosition = new Vector3(_Bounds.x + _PageSize * (mCurPageNumber - 1), _Bounds.y, mvGameObjectInitialPosition.z);
        }
        else if (_ScrollType == eScrollType.ScorllVertical)
        {
            mvTargetPosition = new Vector3(_Bounds.x, _Bounds.y + _PageSize * (mCurPageNumber - 1), mvGameObjectInitialPosition.z);
        }
        // Resumes easing toward the new target.
        meState = eScrollState.Scorll_Selected;
    }

    private void OnDestroy()
    {

    }

    #endregion // methods
}
