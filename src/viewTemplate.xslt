<?xml version="1.0" encoding="utf-8"?>
<!-- Default view of one query's information in the details pane. Values are coloured by the
     thresholds of the matching indicator in Settings; the links are handled by the main window. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:q="http://www.garbelio.com/dbmltools/L2SProfiler/" xmlns:g="urn:garbelio" xmlns:s="urn:settings"
    exclude-result-prefixes="q g s">
  <xsl:output method="html" indent="no" encoding="utf-8"/>

  <xsl:template match="/q:QueryInformation">
    <div style="font-family: Segoe UI, Tahoma, Arial; font-size: 9pt;">
      <h4>SQL Query <a href="l2sp://CopyQuery/">Copy query</a></h4>
      <div style="font-family: Consolas, Courier New, monospace;">
        <xsl:value-of select="g:HighlightSQL(string(q:SQLQuery))" disable-output-escaping="yes"/>
      </div>
      <xsl:if test="q:QueryParams/*">
        <h4>Parameters <a href="l2sp://CopyText/" valueIn="queryParams">Copy</a></h4>
        <div id="queryParams" style="font-family: Consolas, Courier New, monospace;">
          <xsl:for-each select="q:QueryParams/*"><xsl:value-of select="."/><br/></xsl:for-each>
        </div>
      </xsl:if>

      <h4>Context <a href="l2sp://CopyText/" valueIn="queryContext">Copy</a></h4>
      <table id="queryContext">
        <xsl:for-each select="q:QueryContext">
          <tr><td>Start</td><td><xsl:value-of select="g:FormatDateTime(string(@StartDateTime), 'yyyy-MM-dd HH:mm:ss.fff')"/></td></tr>
          <tr><td>End</td><td><xsl:value-of select="g:FormatDateTime(string(@EndDateTime), 'yyyy-MM-dd HH:mm:ss.fff')"/></td></tr>
          <tr><td>Roundtrip (ms)</td><td><xsl:call-template name="indicator"><xsl:with-param name="value" select="@TotalRoundtripTime"/><xsl:with-param name="indicator" select="'RoundTripTimeIndicator'"/></xsl:call-template></td></tr>
          <tr><td>Machine</td><td><xsl:value-of select="@MachineName"/></td></tr>
          <tr><td>Domain</td><td><xsl:value-of select="@DomainName"/></td></tr>
          <tr><td>User</td><td><xsl:value-of select="@UserName"/></td></tr>
          <tr><td>Provider</td><td><xsl:value-of select="q:Provider"/></td></tr>
          <tr><td>Server version</td><td><xsl:value-of select="q:DBServerVersion"/></td></tr>
          <tr><td>SQL Server session</td><td><xsl:value-of select="q:SessionID"/></td></tr>
        </xsl:for-each>
      </table>

      <h4>Database timings <a href="l2sp://CopyDBTimings">Copy</a></h4>
      <table>
        <tr><td>Compile time (ms)</td><td><xsl:call-template name="indicator"><xsl:with-param name="value" select="q:CompileTime"/><xsl:with-param name="indicator" select="'CompileTimeIndicator'"/></xsl:call-template></td></tr>
        <tr><td>Execution time (ms)</td><td><xsl:call-template name="indicator"><xsl:with-param name="value" select="q:ExecutionTime"/><xsl:with-param name="indicator" select="'ExecutionTimeIndicator'"/></xsl:call-template></td></tr>
      </table>

      <h4>I/O statistics <a href="l2sp://CopyIOStats">Copy</a></h4>
      <table>
        <tr><td>Reads</td><td><xsl:call-template name="indicator"><xsl:with-param name="value" select="q:TotalReads"/><xsl:with-param name="indicator" select="'TotalReadsIndicator'"/></xsl:call-template></td></tr>
        <tr><td>Reads (kb)</td><td><xsl:value-of select="q:TotalReadsKilobytes"/></td></tr>
        <tr><td>LOB reads</td><td><xsl:call-template name="indicator"><xsl:with-param name="value" select="q:TotalLOBReads"/><xsl:with-param name="indicator" select="'TotalLOBReadsIndicator'"/></xsl:call-template></td></tr>
        <tr><td>LOB reads (kb)</td><td><xsl:value-of select="q:TotalLOBReadsKilobytes"/></td></tr>
      </table>
      <xsl:if test="q:TableReads/q:TableRead">
        <table id="tableReads">
          <tr><th>Table</th><th>Scans</th><th>Logical reads</th><th>Physical reads</th><th>Read-ahead reads</th><th>LOB logical reads</th><th>LOB physical reads</th><th>LOB read-ahead reads</th></tr>
          <xsl:for-each select="q:TableReads/q:TableRead">
            <tr><td><xsl:value-of select="@TableName"/></td><td><xsl:value-of select="@ScanCount"/></td><td><xsl:value-of select="@LogicalReads"/></td><td><xsl:value-of select="@PhysicalReads"/></td><td><xsl:value-of select="@ReadAheads"/></td><td><xsl:value-of select="@LogicalLOBReads"/></td><td><xsl:value-of select="@PhysicalLOBReads"/></td><td><xsl:value-of select="@ReadAheadsLOB"/></td></tr>
          </xsl:for-each>
        </table>
      </xsl:if>

      <xsl:if test="q:ExecutionPlan">
        <p><a href="l2sp://showexecutionplan/{q:FileName}">Show execution plan</a> (<xsl:value-of select="q:ExecutionPlanMode"/>)</p>
      </xsl:if>
      <xsl:if test="q:ExecutionPlanError">
        <p>Execution plan error: <xsl:value-of select="q:ExecutionPlanError"/></p>
      </xsl:if>

      <xsl:if test="q:StackTrace">
        <h4>Stack trace <a href="l2sp://CopyStackTrace/">Copy</a></h4>
        <div style="font-family: Consolas, Courier New, monospace;">
          <xsl:value-of select="g:HighlightStack(string(q:StackTraceOuter))" disable-output-escaping="yes"/>
        </div>
      </xsl:if>
      <xsl:if test="q:InfoMessages/*">
        <h4>Info messages</h4>
        <xsl:for-each select="q:InfoMessages/*">
          <div><xsl:value-of select="g:LineBreak(string(.))" disable-output-escaping="yes"/></div>
        </xsl:for-each>
      </xsl:if>
      <xsl:if test="q:CustomData">
        <h4>Custom data</h4>
        <div><xsl:value-of select="g:LineBreak(string(q:CustomData))" disable-output-escaping="yes"/></div>
      </xsl:if>
    </div>
  </xsl:template>

  <!-- The value coloured by the highest threshold of the indicator that it reaches; green below Yellow. -->
  <xsl:template name="indicator">
    <xsl:param name="value"/>
    <xsl:param name="indicator"/>
    <xsl:if test="string($value) != ''">
      <xsl:variable name="style">
        <xsl:choose>
          <xsl:when test="number($value) &gt;= s:GetValue(concat($indicator, '.Black'))">color: white; background-color: black;</xsl:when>
          <xsl:when test="number($value) &gt;= s:GetValue(concat($indicator, '.Red'))">color: white; background-color: red;</xsl:when>
          <xsl:when test="number($value) &gt;= s:GetValue(concat($indicator, '.Orange'))">color: black; background-color: orange;</xsl:when>
          <xsl:when test="number($value) &gt;= s:GetValue(concat($indicator, '.Yellow'))">color: black; background-color: yellow;</xsl:when>
          <xsl:otherwise>color: white; background-color: green;</xsl:otherwise>
        </xsl:choose>
      </xsl:variable>
      <span style="{$style} padding: 0px 4px;"><xsl:value-of select="$value"/></span>
    </xsl:if>
  </xsl:template>
</xsl:stylesheet>
