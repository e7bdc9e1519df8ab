namespace CalreTix
{
    /// <summary>
    /// The screen the station shows; doSerialCommand and doKeypadCommand read their input by it.
    /// </summary>
    public enum MODE
    {
        LOGIN,
        LOGIN_ERROR,
        MAIN_MENU,
        TAG_RECEIVE,
        TAG_RECEIVE_ERROR,
        TAG_RECEIVE_MENU_INFO1,
        TAG_RECEIVE_MENU_INFO1_CLOSED,
        TAG_RECEIVE_MENU_INFO2,
        TAG_RECEIVE_PRINT_ERROR,
        TAG_RECEIVE_REPRINT_LEAD_CF,
        TAG_RECEIVE_CANCEL_LEAD_CF,
        TAG_RECEIVE_PENDING_LEAD_CF,
        CHECK_POINT,
        CHECK_POINT_OK,
        CHECK_POINT_ERROR,
        CHECK_POINT_INCORRECT_LEAD_CF,
        INNER_PACKING,
        INNER_PACKING_ERROR,
        INNER_PACKING_ERROR_DUPLICATED,
        INNER_PACKING_FINISHED,
        REWORK_CONFIRM,
        REWORK_CONFIRM_LEAD_CF
    }
}
