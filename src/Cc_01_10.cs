/*
 * Exposes the Crystal Reports layout Cc_01_10.rpt as a typed report class and adds a companion
 * component for report caching. Cc_01_10 names the report resource and gives positional access to
 * its five sections and its two parameter fields. CachedCc_01_10 implements ICachedReport: each
 * call to CreateReport builds a new Cc_01_10, and fixed values answer the cache settings.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace nota
{
    public class Cc_01_10 : ReportClass
    {
        public Cc_01_10()
        {
        }

        /// <summary>
        /// ResourceName and FullResourceName return constants and their setters discard any value,
        /// so this class always resolves to the same namespace-qualified report.
        /// </summary>
        public override string ResourceName
        {
            get { return "Cc_01_10.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            get { return "nota.Cc_01_10.rpt"; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Each section property indexes ReportDefinition.Sections by position. If sections in
            // the .rpt are reordered, each property returns a different section, and an index past
            // the section count throws.
            get { return this.ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return this.ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return this.ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return this.ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_nome_empresa
        {
            // Parameters are read by index, not by name, so the report must keep nome_empresa at
            // position 0 and cnpj at position 1.
            get { return this.DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_cnpj
        {
            get { return this.DataDefinition.ParameterFields[1]; }
        }
    }

    [System.Drawing.ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCc_01_10 : Component, ICachedReport
    {
        public CachedCc_01_10()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // The cache settings are constants with empty setters. Database logon information is
            // not shared, and the library's default timeout applies.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            Cc_01_10 rpt = new Cc_01_10();
            // Copies this component's Site so the new report sits in the same container as the
            // component that created it.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request context is ignored, so every request gets the same null key.
            string key = null;
            return key;
        }
    }
}
