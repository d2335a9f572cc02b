// Stand-in for the Parasolid kernel binding: the numeric constants of the frustrum (file guises and formats) and of
// graphical output (segment types and curve subclasses handed to GOOPSG/GOSGMT/GOCLSG).
namespace PLMComponents.Parasolid.PK_
{
    public static class Software
    {
        public const int PK_LOGICAL_true = 1;

        public const int PK_SESSION_frustrum_guise_rollback_c = 1;
        public const int PK_SESSION_frustrum_guise_snapshot_c = 2;
        public const int PK_SESSION_frustrum_guise_journal_c = 3;
        public const int PK_SESSION_frustrum_guise_transmit_c = 4;
        public const int PK_SESSION_frustrum_schema_c = 5;
        public const int PK_SESSION_frustrum_licence_c = 6;
        public const int PK_SESSION_frustrum_partition_c = 7;
        public const int PK_SESSION_frustrum_deltas_c = 8;
        public const int PK_SESSION_frustrum_debug_report_c = 9;
        public const int PK_SESSION_frustrum_romulus_transmit_c = 10;

        public const int PK_SESSION_frustrum_format_text_c = 1;
        public const int PK_SESSION_frustrum_format_binary_c = 2;

        public const int _SG_body_c = 2001;
        public const int _SG_face_c = 2002;
        public const int _SG_edge_c = 2003;
        public const int _SG_combined_curve_c = 2004;
        public const int _SG_polyline_c = 2005;
        public const int _SG_tristrip_c = 2006;
        public const int _SG_trifan_c = 2007;

        public const int _PK_CURVE_subclass_polygon_c = 7;
        public const int _PK_CURVE_subclass_triangl_c = 8;
        public const int _PK_CURVE_subclass_tristrp_c = 9;
    }
}
